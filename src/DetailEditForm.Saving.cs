/*
 * Validates a sale or return form and, when every check passes, saves it by queuing a master row,
 * its detail rows, stock and sales postings and journal entries on one RecordWriter3 batch, then
 * committing that batch once. The add branch inserts everything from scratch. The edit branch
 * first reads the stored lines, removes or reverses lines no longer in the grid, updates, inserts
 * or re-posts each grid row according to a marker column, and reverses the old settlement, advance
 * and header postings before writing new ones. Fields such as savedDocNo, savedAccount, lastDate,
 * lastSettlementAmount and dataDirty carry state from one successful commit to the next edit save,
 * and editMode picks the branch. When forceReload is set, most dialogs, progress updates, audit
 * entries and form refreshes are skipped, so the method can run unattended.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class DetailEditForm : XtraForm
{
    /// <summary>
    /// Saves the form as a new document or as an edit of the saved one, depending on editMode.
    /// Every write is queued on one RecordWriter3 and sent by a single Commit, so nothing reaches
    /// the database before that call. The return is -1 when a check stops the save (nothing
    /// committed), 0 when Commit succeeds and 1 when Commit or a read of the stored rows reports an
    /// error. The message parameter gets the text a batch caller shows.
    /// </summary>
    private int SaveDocument(bool showMessages, out string message)
    {
        // Early returns that do not set message hand the caller an empty string together with -1,
        // so a batch caller cannot tell those failed checks apart by text alone.
        message = string.Empty;
        RecordWriter3 updateWriter;
        RecordWriter3 insertWriter;
        string msg;
        string docNo;
        // result keeps -1 through every check and is changed only in the two commit branches. The
        // null-writer exits return 1 directly without touching it.
        int result = -1;

        // *** check the user may change this kind of document ***
        if (this.documentType.Equals(DocumentTypes.CashSale) || this.documentType.Equals(DocumentTypes.CreditSale))
        {
            // Editing a saved sale needs the edit permission. Forced reloads (forceReload) and
            // bulk refreshes (skipStockCheck) skip the prompt. HasPermission may fill approvalNote, and
            // that note is written to the master row and the audit entry later.
            if (this.editMode == ValueConverter.EditMode.EDIT && !this.forceReload && !this.skipStockCheck
                && !this.catalog.HasPermission(StringTable.GetString(1115470297), PermissionChecker.AccessLevel.Edit, true, out this.approvalNote))
            {
                return result;
            }
        }
        else if (this.documentType.Equals(DocumentTypes.CashReturn) || this.documentType.Equals(DocumentTypes.CreditReturn))
        {
            // Returns are checked on every edit, with no forceReload or skipStockCheck bypass as
            // sales have.
            if (this.editMode == ValueConverter.EditMode.EDIT
                && !this.catalog.HasPermission(StringTable.GetString(1115470293), PermissionChecker.AccessLevel.Edit, true, out this.approvalNote))
            {
                return result;
            }
        }

        // This check runs for every document type, while the permission checks above cover only
        // the four sale and return types. A false from CanSave ends the method before any field is
        // read.
        AccessChecker4 accessChecker = new AccessChecker4(ConfigValues.Session, this.confirmSave);
        if (!accessChecker.CanSave(this.historyKey, StringTable.GetString(1114684745), StringTable.GetString(1114687429), this.documentType))
        {
            return result;
        }

        this.OnIdle();

        msg = string.Empty;
        DateTime docTime;
        int status;
        int rowIndex;
        string errorText = string.Empty;
        // status is reused for RecordExists results, CountMismatchedLines and Commit, and -1 is
        // only its starting value. A RecordExists result of 1 means the number was found and 0
        // means it was not.
        status = -1;
        // docNo is captured trimmed here, and in add mode it may be replaced after
        // LoadTextFromSource. Every later lookup, key and posting uses docNo, not the live box
        // text.
        docNo = this.numberEdit.Text.Trim();

        // The validator writes message itself, so a rejected date returns -1 with the validator's
        // text even when showMessages is false.
        if (!UiHelper.ValidateStartDate(this.dateEdit.DateTime, showMessages, out message))
        {
            return result;
        }

        // *** check the document code ***
        if (this.numberEdit.Text.Trim().Equals(string.Empty))
        {
            // These field checks show their dialogs whatever showMessages says. docNo is the same
            // trimmed, empty text here, so the box is set back to an empty string after focus
            // moves to it.
            msg = StringTable.GetString(1114699216);
            MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.numberEdit.Focus();
            this.numberEdit.EditValue = docNo;
            return result;
        }

        if (this.dateEdit.EditValue == null)
        {
            // A null EditValue means no date was picked. dateEdit.DateTime is used later to build
            // docTime, so the save needs a value here.
            msg = StringTable.GetString(1114699253);
            MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.dateEdit.Focus();
            return result;
        }

        // The lookup field is required only for interactive saves. A forced reload may leave it
        // blank, while the date and location stay mandatory.
        if (!this.forceReload && this.lookupEdit.Text.Trim().Equals(string.Empty))
        {
            msg = StringTable.GetString(1115366436);
            MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.lookupEdit.Focus();
            return result;
        }

        if (this.locationComboBox.EditValue == null)
        {
            // The location value is written to the master row and passed to PostComponentItems and
            // the journal call, so a null location blocks the save here.
            msg = StringTable.GetString(1114698445);
            MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.locationComboBox.Focus();
            return result;
        }

        // *** check there is at least one line in the grid ***
        DataTable lines = (DataTable)this.gridControl.DataSource;
        // The grid's DataSource is cast to a DataTable. A null source and a table with zero rows
        // give the same message, so no document is saved without at least one detail line.
        if (lines == null)
        {
            msg = StringTable.GetString(1114645555);
            MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.gridControl.Focus();
            return result;
        }

        if (lines.Rows.Count == 0)
        {
            msg = StringTable.GetString(1114645555);
            MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.gridControl.Focus();
            return result;
        }

        // *** check the account ***
        if (!this.forceReload)
        {
            // A forced reload skips the account check. In edit mode the account is checked only
            // when it differs from savedAccount and savedAccount is not empty. In add mode it is
            // always checked.
            if (this.editMode == ValueConverter.EditMode.EDIT)
            {
                if (this.savedAccount != string.Empty && this.accountComboBox.EditValue.ToString() != this.savedAccount)
                {
                    // A false result from IsStatusPositiveAlt for the chosen code blocks the save,
                    // and the message shows the code between two StringTable fragments.
                    bool accountValid = this.comboLookup.IsStatusPositiveAlt(this.accountComboBox.EditValue.ToString());
                    msg = string.Empty;
                    if (!accountValid)
                    {
                        msg = StringTable.GetString(1115372171)
                            + this.accountComboBox.EditValue.ToString()
                            + StringTable.GetString(1115372361);
                        MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return result;
                    }
                }
            }
            else
            {
                // Convert.ToString turns a null EditValue into an empty string, so a new document
                // with no account chosen passes an empty code to IsStatusPositiveAlt instead of
                // throwing.
                bool accountValid = this.comboLookup.IsStatusPositiveAlt(Convert.ToString(this.accountComboBox.EditValue));
                msg = string.Empty;
                if (!accountValid)
                {
                    msg = StringTable.GetString(1115372171)
                        + Convert.ToString(this.accountComboBox.EditValue)
                        + StringTable.GetString(1115372361);
                    MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return result;
                }
            }
        }

        // *** check the totals ***
        decimal paid = Convert.ToDecimal(this.paidEdit.EditValue);
        // Convert.ToDecimal on each editor's EditValue turns a null value into 0, so an empty paid
        // box counts as nothing paid. netTotal, paid, deposit and settlement are read again before
        // the journal postings. change, discount, nonCash and rounding carry their values from
        // here into the entry-line call.
        decimal deposit = Convert.ToDecimal(this.adjustmentEdit.EditValue);
        decimal change = Convert.ToDecimal(this.changeEdit.EditValue);
        decimal netTotal = Convert.ToDecimal(this.rateEdit.EditValue);
        decimal discount = Convert.ToDecimal(this.valueEdit.EditValue);
        decimal nonCash = Convert.ToDecimal(this.totalEdit.EditValue);
        decimal settlement = Convert.ToDecimal(this.discountTotalEdit.EditValue);
        decimal rounding = Convert.ToDecimal(this.averageEdit.EditValue);

        // Math.Round on a decimal with a digit count rounds midpoints to even. With two places,
        // 12.345 becomes 12.34 and 12.355 becomes 12.36. A net total that is negative after
        // rounding stops the save.
        netTotal = Math.Round(netTotal, AppSettings.DecimalPlaces);

        if (netTotal < 0)
        {
            msg = StringTable.GetString(1115372402);
            MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return result;
        }

        settlement = Math.Round(settlement, AppSettings.DecimalPlaces);

        // The rounded sum of paid, deposit, settlement and change must reach the net total. For
        // example, paid 50, deposit 20, settlement 5, change 0 and net 80 give 75, which is less,
        // so the save stops. Paid 55 gives 80, which is not less, so the save continues.
        if (Math.Round(paid + deposit + settlement + change, AppSettings.DecimalPlaces) < netTotal)
        {
            msg = StringTable.GetString(1115461887);
            MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return result;
        }

        // A settlement above the net total asks the user. The default button is No, so pressing
        // Enter cancels, and only an explicit Yes lets the save go on.
        if (settlement > netTotal)
        {
            msg = StringTable.GetString(1115470261);
            DialogResult answer = MessageBox.Show(msg,
                                                  AppInfo.Title,
                                                  MessageBoxButtons.YesNo,
                                                  MessageBoxIcon.Question,
                                                  MessageBoxDefaultButton.Button2);

            if (answer == DialogResult.No)
            {
                return result;
            }
        }

        // GetChangeLimit is asked with the document number, and a limit larger than the change
        // value blocks the save. A forced reload skips this test.
        if (!this.forceReload && BalanceService2.GetChangeLimit(docNo) > change)
        {
            msg = StringTable.GetString(1115380276);
            MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return result;
        }

        // *** check the minimum and maximum settlement ***
        if (!this.forceReload && Convert.ToDecimal(this.discountTotalEdit.EditValue) != 0)
        {
            if (this.editMode == ValueConverter.EditMode.ADD
                && this.amountCalculator.CheckMinimumSettlement(this.settlementTypeEdit.Text, Convert.ToDecimal(this.discountTotalEdit.EditValue)) < 0)
            {
                msg = StringTable.GetString(1115473470)
                    + this.settlementTypeEdit.Text
                    + StringTable.GetString(1115473563);
                MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return result;
            }

            // tendered leaves the settlement out. For example, paid 30, deposit 10 and change 0
            // give 40, which is passed alongside the rounded settlement to
            // ExceedsMaximumSettlement.
            decimal tendered = paid + deposit + change;
            if (this.amountCalculator.ExceedsMaximumSettlement(this.settlementTypeEdit.Text, tendered, settlement))
            {
                msg = StringTable.GetString(1115473470)
                    + this.settlementTypeEdit.Text
                    + StringTable.GetString(1115473755);
                MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return result;
            }
        }

        // A result of 1 from CountMismatchedLines(false) ends the save with -1. message is filled
        // only under forceReload, so an interactive save returns here with an empty message.
        status = this.CountMismatchedLines(false);
        if (status == 1)
        {
            if (this.forceReload)
            {
                msg = StringTable.GetString(1115372339);
                message = msg;
            }
            return result;
        }

        // docTime starts as the clock time, and both branches below reassign it. rowIndex counts
        // processed grid rows for the progress bar.
        docTime = DateTime.Now;
        rowIndex = 0;

        if (this.editMode == ValueConverter.EditMode.ADD)
        {
            // When the upper-cased, trimmed number equals this StringTable value,
            // LoadTextFromSource refills the box and docNo is read again, so the duplicate checks
            // below test the refilled number. In edit mode the same value blocks the save instead.
            if (this.numberEdit.Text.Trim().ToUpper() == StringTable.GetString(1114698587))
            {
                this.LoadTextFromSource();
                docNo = this.numberEdit.Text.Trim();
            }

            // The number must be free in both the historyKey table and the tertiaryConfigKey
            // table, and a hit in either stops the save before anything is queued.
            status = this.dataAccess.RecordExists(this.historyKey, StringTable.GetString(1114679816), docNo);
            if (status == 1)
            {
                msg = string.Format(StringTable.GetString(1114698582), docNo);
                MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.numberEdit.Focus();
                return result;
            }

            status = this.dataAccess.RecordExists(this.tertiaryConfigKey, StringTable.GetString(1114679816), docNo);
            if (status == 1)
            {
                msg = string.Format(StringTable.GetString(1114698582), docNo);
                MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.numberEdit.Focus();
                return result;
            }

            // *** document date with the current time ***
            if (!this.dateEdit.Properties.ReadOnly)
            {
                // For an editable date, the day comes from the editor and the time of day from the
                // local clock. For example, a picked day with the clock at 14:05:09 gives that day
                // at 14:05:09. A read-only date uses GetServerTime instead.
                docTime = new DateTime(this.dateEdit.DateTime.Year, this.dateEdit.DateTime.Month, this.dateEdit.DateTime.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            }
            else
            {
                docTime = this.amountCalculator.GetServerTime();
            }

            // ** insert the master row **
            insertWriter = new RecordWriter3();
            // A fresh writer is Reset and prepared for an insert into historyKey. Each SetValue
            // pairs a StringTable column name with a form value, and Queue adds the row. Nothing
            // reaches the database until Commit.
            insertWriter.Reset();
            insertWriter.Prepare(RecordWriter3.BatchAction.Insert, this.historyKey);
            insertWriter.SetValue(StringTable.GetString(1114679816), docNo);
            insertWriter.SetValue(StringTable.GetString(1114698511), this.descriptionEdit.EditValue);
            insertWriter.SetValue(StringTable.GetString(1115361941), this.accountComboBox.EditValue);
            insertWriter.SetValue(StringTable.GetString(1114686090), docTime);
            insertWriter.SetValue(StringTable.GetString(1114682231), this.documentType);
            insertWriter.SetValue(StringTable.GetString(1114698741), this.lookupEdit.EditValue);
            insertWriter.SetValue(StringTable.GetString(1115372528), this.settlementTypeEdit.EditValue);
            insertWriter.SetValue(StringTable.GetString(1114641069), this.locationComboBox.EditValue);
            insertWriter.SetValue(StringTable.GetString(1114698528), this.advanceEdit.EditValue);
            insertWriter.SetValue(StringTable.GetString(1114686122), this.notesEdit.EditValue.ToString());
            insertWriter.SetValue(StringTable.GetString(1115372513), this.taxAmount);
            insertWriter.SetValue(StringTable.GetString(1115372433), this.netAmount);
            insertWriter.SetValue(StringTable.GetString(1114645807), this.sumEdit.EditValue);
            insertWriter.SetValue(StringTable.GetString(1115417659), this.adjustEdit.EditValue);
            insertWriter.SetValue(StringTable.GetString(1115473690), this.quantityEdit.EditValue);
            insertWriter.SetValue(StringTable.GetString(1115077453), this.valueEdit.EditValue);
            insertWriter.SetValue(StringTable.GetString(1114760759), this.totalEdit.EditValue);
            insertWriter.SetValue(StringTable.GetString(1115372422), this.averageEdit.EditValue);
            insertWriter.SetValue(StringTable.GetString(1115372470), this.rateEdit.EditValue);
            insertWriter.SetValue(StringTable.GetString(1114698696), this.requestNoEdit.EditValue);
            // This column gets its own DateTime.Now, separate from docTime, so the two can differ
            // even when docTime also came from the local clock.
            insertWriter.SetValue(StringTable.GetString(1114681700), DateTime.Now);
            insertWriter.SetValue(StringTable.GetString(1115473676), this.captionOne);
            insertWriter.SetValue(StringTable.GetString(1115372455), this.captionTwo);
            insertWriter.SetValue(StringTable.GetString(1115386620), this.captionThree);
            insertWriter.SetValue(StringTable.GetString(1115461971), this.captionFour);
            insertWriter.SetValue(StringTable.GetString(1115473727), this.captionFive);
            insertWriter.SetValue(StringTable.GetString(1114914816), this.captionSix);
            insertWriter.SetValue(StringTable.GetString(1115386592), this.captionSeven);
            insertWriter.SetValue(StringTable.GetString(1115418057), this.paidEdit.EditValue);
            insertWriter.SetValue(StringTable.GetString(1115473697), this.adjustmentEdit.EditValue);
            insertWriter.SetValue(StringTable.GetString(1114914940), this.changeEdit.EditValue);
            insertWriter.SetValue(StringTable.GetString(1115371607), this.extraEdit.EditValue);
            insertWriter.SetValue(StringTable.GetString(1115417643), this.captionEight);
            insertWriter.SetValue(StringTable.GetString(1115346981), this.discountTotalEdit.EditValue);

            // With no due date, today is stored. Otherwise only the date part of the editor value
            // is kept, so any time of day is dropped.
            if (this.dueDateEdit.EditValue == null)
            {
                insertWriter.SetValue(StringTable.GetString(1115367395), DateTime.Today);
            }
            else
            {
                insertWriter.SetValue(StringTable.GetString(1115367395), this.dueDateEdit.DateTime.Date);
            }

            insertWriter.SetValue(StringTable.GetString(1115417890), this.paymentKind);
            insertWriter.SetValue(StringTable.GetString(1114698692), AppSettings.CurrentUser);
            insertWriter.SetValue(StringTable.GetString(1115149258), this.amountEdit.EditValue);
            insertWriter.SetValue(StringTable.GetString(1115149279), this.codeEdit.EditValue);
            insertWriter.SetValue(StringTable.GetString(1114887335), this.typeComboBox.EditValue);

            // An empty or null statusText is stored as null, not as an empty string.
            if (!string.IsNullOrEmpty(this.statusText))
            {
                insertWriter.SetValue(StringTable.GetString(1114773093), this.statusText);
            }
            else
            {
                insertWriter.SetValue(StringTable.GetString(1114773093), null);
            }

            // The approval column is added only when approvalNote has text. Otherwise it is left
            // out of the insert entirely. The note may come from HasPermission in the checks
            // above.
            if (!string.IsNullOrEmpty(this.approvalNote))
            {
                insertWriter.SetValue(StringTable.GetString(1114698643), this.approvalNote);
            }

            // The master row is queued before any detail row, and the detail rows, postings and
            // journal entries follow in the same batch in call order.
            insertWriter.Queue();

            if (!this.forceReload)
            {
                // Progress jumps to 20 after the master row, and the detail loop moves it on from
                // there toward 80. Forced reloads leave the progress display alone.
                ValueConverter.SetProgress(20);
            }

            // ** insert the detail rows **
            foreach (DataRow row in lines.Rows)
            {
                // Item, unit, quantity, row type, stock flag and cost are read once because they
                // feed the stock and component postings. The other columns are read inline for the
                // insert.
                string itemCode = ValueConverter.AsString(row[StringTable.GetString(1114663675)]);
                string unitCode = ValueConverter.AsString(row[StringTable.GetString(1114663655)]);
                decimal quantity = ValueConverter.AsDecimal(row[StringTable.GetString(1114698715)]);
                string rowType = ValueConverter.AsString(row[StringTable.GetString(1114682231)]);
                string stockFlag = ValueConverter.AsString(row[StringTable.GetString(1115372032)]);
                // The stored line key is docNo followed by the row's line value. For example,
                // docNo S100 and row value 7 give S1007. The same key is passed to PostSalesLine,
                // tying the postings to this detail row.
                string lineNo = docNo + ValueConverter.AsString(row[StringTable.GetString(1114679833)]);
                decimal cost = ValueConverter.AsDecimal(row[StringTable.GetString(1115372093)]);

                // Each Prepare on the shared writer starts a new queued statement, here an insert
                // into detailSql for this grid row.
                insertWriter.Prepare(RecordWriter3.BatchAction.Insert, this.detailSql);
                insertWriter.SetValue(StringTable.GetString(1114679833), lineNo);
                insertWriter.SetValue(StringTable.GetString(1114698683), ValueConverter.AsInt(row[StringTable.GetString(1114698683)]));
                insertWriter.SetValue(StringTable.GetString(1114679816), docNo);
                insertWriter.SetValue(StringTable.GetString(1114663675), ValueConverter.AsString(row[StringTable.GetString(1114663675)]));
                insertWriter.SetValue(StringTable.GetString(1114698715), ValueConverter.AsDecimal(row[StringTable.GetString(1114698715)]));
                insertWriter.SetValue(StringTable.GetString(1115372148), ValueConverter.AsDecimal(row[StringTable.GetString(1115372148)]));
                insertWriter.SetValue(StringTable.GetString(1114663655), ValueConverter.AsString(row[StringTable.GetString(1114663655)]));
                insertWriter.SetValue(StringTable.GetString(1114663786), ValueConverter.AsDecimal(row[StringTable.GetString(1114663786)]));
                insertWriter.SetValue(StringTable.GetString(1114760780), ValueConverter.AsDecimal(row[StringTable.GetString(1114760780)]));
                insertWriter.SetValue(StringTable.GetString(1114760946), ValueConverter.AsDecimal(row[StringTable.GetString(1114760946)]));
                insertWriter.SetValue(StringTable.GetString(1114760883), ValueConverter.AsDecimal(row[StringTable.GetString(1114760883)]));
                insertWriter.SetValue(StringTable.GetString(1114761076), ValueConverter.AsDecimal(row[StringTable.GetString(1114761076)]));
                insertWriter.SetValue(StringTable.GetString(1114637804), ValueConverter.AsDecimal(row[StringTable.GetString(1114637804)]));
                insertWriter.SetValue(StringTable.GetString(1114760759), ValueConverter.AsDecimal(row[StringTable.GetString(1114760759)]));
                insertWriter.SetValue(StringTable.GetString(1114681700), DateTime.Now);
                insertWriter.SetValue(StringTable.GetString(1115372050), ValueConverter.AsString(row[StringTable.GetString(1115372050)]));
                insertWriter.SetValue(StringTable.GetString(1115415788), ValueConverter.AsString(row[StringTable.GetString(1115415788)]));
                insertWriter.SetValue(StringTable.GetString(1114959212), cost);
                insertWriter.SetValue(StringTable.GetString(1114887458), ValueConverter.ToDbValue(row[StringTable.GetString(1114887458)]));
                insertWriter.SetValue(StringTable.GetString(1114771203), ValueConverter.AsString(row[StringTable.GetString(1114771203)]));

                // When the grid's 1114887174 column is empty, the detail row stores null in the
                // 1114773093 column. The same grid column is also passed to CalculateTax below.
                if (!string.IsNullOrEmpty(ValueConverter.AsString(row[StringTable.GetString(1114887174)])))
                {
                    insertWriter.SetValue(StringTable.GetString(1114773093), ValueConverter.AsString(row[StringTable.GetString(1114887174)]));
                }
                else
                {
                    insertWriter.SetValue(StringTable.GetString(1114773093), null);
                }

                insertWriter.Queue();

                // The net price is the row price minus CalculateTax of that price, the 1114760759
                // column and the 1114887174 code. For example, a price of 110 with a calculated
                // tax of 10 gives 100.
                decimal netPrice = ValueConverter.AsDecimal(row[StringTable.GetString(1114663786)])
                                 - this.amountCalculator.CalculateTax(ValueConverter.AsDecimal(row[StringTable.GetString(1114663786)]), ValueConverter.AsDecimal(row[StringTable.GetString(1114760759)]), ValueConverter.AsString(row[StringTable.GetString(1114887174)]));
                decimal lineDiscount = ValueConverter.AsDecimal(row[StringTable.GetString(1114887407)]);
                decimal extraOne = ValueConverter.AsDecimal(row[StringTable.GetString(1115077318)]);
                decimal extraTwo = ValueConverter.AsDecimal(row[StringTable.GetString(1115077366)]);
                decimal extraThree = ValueConverter.AsDecimal(row[StringTable.GetString(1115077350)]);
                // headerQuantity comes from the header editor, so every row is posted with the
                // same value.
                decimal headerQuantity = Convert.ToDecimal(this.quantityEdit.EditValue);
                string lineKey = lineNo;

                // Standard mode posts the sales line with cost and a stock movement for the
                // current account. Simplified mode uses the PostSalesLine overload without cost
                // and posts no stock movement. Any other mode queues neither.
                if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Standard)
                {
                    this.amountCalculator.PostSalesLine(lineKey, docNo, docTime, this.documentType, this.accountComboBox.Text, ValueConverter.AsString(row[StringTable.GetString(1114663214)]), ValueConverter.AsDecimal(row[StringTable.GetString(1114698715)]), ValueConverter.AsString(row[StringTable.GetString(1114663655)]), netPrice, lineDiscount, extraOne, extraTwo, extraThree, headerQuantity, cost, ref insertWriter);
                    this.amountCalculator.PostStockMovement(itemCode, this.accountComboBox.Text, unitCode, quantity, cost, rowType, false, ref insertWriter);
                }
                else if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Simplified)
                {
                    this.amountCalculator.PostSalesLine(lineKey, docNo, docTime, this.documentType, this.accountComboBox.Text, ValueConverter.AsString(row[StringTable.GetString(1114663214)]), ValueConverter.AsDecimal(row[StringTable.GetString(1114698715)]), ValueConverter.AsString(row[StringTable.GetString(1114663655)]), netPrice, lineDiscount, extraOne, extraTwo, extraThree, headerQuantity, ref insertWriter);
                }

                // Sale types raise warehouse stock through UpdateWarehouseStock with 0 as the old
                // quantity and the row quantity as the new one. Return types call
                // ReverseWarehouseStock with the same arguments. Other types change no warehouse
                // stock.
                if (this.documentType.Equals(DocumentTypes.CashSale) || this.documentType.Equals(DocumentTypes.CreditSale))
                {
                    this.amountCalculator.UpdateWarehouseStock(ValueConverter.AsString(row[StringTable.GetString(1115372050)]), this.settlementTypeEdit.Text, ValueConverter.AsString(row[StringTable.GetString(1114663675)]), ValueConverter.AsDecimal(row[StringTable.GetString(1115372148)]), 0m, ValueConverter.AsDecimal(row[StringTable.GetString(1114698715)]), ref insertWriter);
                }
                else if (this.documentType.Equals(DocumentTypes.CashReturn) || this.documentType.Equals(DocumentTypes.CreditReturn))
                {
                    this.amountCalculator.ReverseWarehouseStock(ValueConverter.AsString(row[StringTable.GetString(1115372050)]), this.settlementTypeEdit.Text, ValueConverter.AsString(row[StringTable.GetString(1114663675)]), ValueConverter.AsDecimal(row[StringTable.GetString(1115372148)]), 0m, ValueConverter.AsDecimal(row[StringTable.GetString(1114698715)]), ref insertWriter);
                }

                // Component postings run only when the row's stock flag matches this StringTable
                // value. useAverage is true only when AppSettings.StockOption equals the other
                // StringTable value.
                if (stockFlag.Equals(StringTable.GetString(1114675194)))
                {
                    bool useAverage = false;
                    if (AppSettings.StockOption == StringTable.GetString(1115022736))
                    {
                        useAverage = true;
                    }
                    this.amountCalculator.PostComponentItems(itemCode, unitCode, ValueConverter.AsDecimal(row[StringTable.GetString(1114663786)]), ValueConverter.AsDecimal(row[StringTable.GetString(1114760780)]), ValueConverter.AsDecimal(row[StringTable.GetString(1114760946)]), ValueConverter.AsDecimal(row[StringTable.GetString(1114760883)]), ValueConverter.AsDecimal(row[StringTable.GetString(1114761076)]), Convert.ToString(this.locationComboBox.EditValue), Convert.ToDecimal(this.advanceEdit.EditValue), useAverage, ref insertWriter);
                }

                // UpdateProgress gets the total row count, the rows done and the 20 and 80 bounds.
                // For example, with 4 rows it is called with 1, 2, 3 and 4.
                rowIndex++;
                if (!this.forceReload)
                {
                    ValueConverter.UpdateProgress(lines.Rows.Count, rowIndex, 20, 80);
                }
            }

            // When savedDocNo differs from docNo, RenameReferences queues the move of references
            // from the old number to the new one in the same batch.
            if (!this.savedDocNo.Equals(docNo))
            {
                ReferenceUpdater2.RenameReferences(this.savedDocNo, docNo, ref insertWriter);
            }

            // SaveAllLines receives the writer by reference, and its queued work joins the batch
            // before the settlement and advance postings.
            this.SaveAllLines(ref insertWriter);

            // A nonzero settlement is posted, and its amount is kept in lastSettlementAmount so a
            // later edit save can post its negative before the new amount.
            if (Convert.ToDecimal(this.discountTotalEdit.EditValue) != 0)
            {
                this.amountCalculator.PostSettlement(this.settlementTypeEdit.Text, Convert.ToDecimal(this.discountTotalEdit.EditValue), ref insertWriter);
                this.lastSettlementAmount = Convert.ToDecimal(this.discountTotalEdit.EditValue);
            }

            // The advance is posted only when dataDirty is set. The flag is cleared only once
            // Commit succeeds, so a retry after a failed commit posts the advance again.
            if (this.dataDirty.Equals(true))
            {
                // Within the dataDirty block, an advance of zero posts nothing.
                if (Convert.ToDecimal(this.adjustmentEdit.EditValue) != 0)
                {
                    this.amountCalculator.PostAdvance(docNo, this.captionFive, docTime, this.documentType, Convert.ToDecimal(this.adjustmentEdit.EditValue), this.lookupEdit.EditValue.ToString(), this.descriptionEdit.EditValue.ToString(), StringTable.GetString(1115473874), ref insertWriter);
                }
            }

            // *** journal postings ***
            string notes = string.Empty;
            // The journal totals are read again from the editors, unrounded. The rounded values
            // used by the checks above are not what gets posted.
            netTotal = Convert.ToDecimal(this.rateEdit.EditValue);
            paid = Convert.ToDecimal(this.paidEdit.EditValue);
            deposit = Convert.ToDecimal(this.adjustmentEdit.EditValue);
            settlement = Convert.ToDecimal(this.discountTotalEdit.EditValue);

            // paid is capped at what is left after settlement and deposit. For example, net 100,
            // settlement 10, deposit 20 and paid 90 leave 70, so paid becomes 70. Paid 60 stays
            // 60.
            if (netTotal - settlement - deposit < paid)
            {
                paid = netTotal - settlement - deposit;
            }

            // nonCash is replaced only when the type text matches. It becomes 0 or nonCashTotal
            // depending on ChangeOption. Otherwise it keeps the totalEdit value read before the
            // checks.
            if (this.typeComboBox.Text.Equals(StringTable.GetString(1115022791)))
            {
                if (AppSettings.ChangeOption.Equals(StringTable.GetString(1114669486)))
                {
                    nonCash = 0m;
                }
                else
                {
                    nonCash = this.nonCashTotal;
                }
            }

            notes = this.notesEdit.Text;

            // The first PostEntryLines call uses one of two StringTable codes depending on the
            // display mode. The second call always uses 1114927652, and both use the same notes,
            // 1114675178 code and docTime.
            if (AppSettings.CurrentDisplayMode == AppSettings.DisplayMode.Detailed)
            {
                this.PostEntryLines(ref insertWriter, notes, StringTable.GetString(1115371640), StringTable.GetString(1114675178), docTime);
            }
            else
            {
                this.PostEntryLines(ref insertWriter, notes, StringTable.GetString(1114680627), StringTable.GetString(1114675178), docTime);
            }

            this.PostEntryLines(ref insertWriter, notes, StringTable.GetString(1114927652), StringTable.GetString(1114675178), docTime);
            // A writer that is null after these calls ends the save with 1 and no commit.
            // errorText is still the empty string here, so the reporter shows only msg, and
            // message gets msg.
            if (insertWriter == null)
            {
                msg = string.Format(StringTable.GetString(1115366870), docNo);
                if (showMessages)
                {
                    ErrorReporter.Show(msg, errorText);
                }
                message = msg;
                return 1;
            }

            // The entry-line writer takes eight groups of caption, amount, StringTable code and
            // number, then three empty groups with zero amounts, then the document fields.
            // selectedIndex is passed by reference, so the call can change it.
            this.rowLoader.WriteEntryLinesByMode(this.captionEight, settlement, StringTable.GetString(1114675130), ref this.selectedIndex,
                                       this.captionTwo, nonCash, StringTable.GetString(1114675178), 0,
                                       this.captionThree, rounding, StringTable.GetString(1114675178), 0,
                                       this.paymentKind, this.captionSeven, StringTable.GetString(1114675130), 0,
                                       this.captionOne, discount, StringTable.GetString(1114675130), 0,
                                       this.captionFour, paid, StringTable.GetString(1114675130), 0,
                                       this.captionSix, change, StringTable.GetString(1114675130), 0,
                                       this.captionFive, deposit, StringTable.GetString(1114675130), 0,
                                       string.Empty, 0m, string.Empty, 0,
                                       string.Empty, 0m, string.Empty, 0,
                                       string.Empty, 0m, string.Empty, 0,
                                       docNo, StringTable.GetString(1114674994), docTime, StringTable.GetString(1114679482), notes,
                                       Convert.ToString(this.descriptionEdit.EditValue), Convert.ToString(this.locationComboBox.EditValue), Convert.ToDecimal(this.advanceEdit.EditValue),
                                       JournalWriter3.DefaultJournal, this.documentType, ref insertWriter);

            // Commit sends the whole queued batch. Status 0 is success, and errorText receives the
            // failure text otherwise.
            status = insertWriter.Commit(out errorText);

            if (status == 0)
            {
                this.dataDirty = false;
                if (!this.forceReload)
                {
                    // Interactive saves write an audit entry with the New source and approvalNote.
                    // Forced reloads write none.
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Save, this.documentType, StringTable.GetString(1115473869), string.Empty, docNo, NoOpHelper.AuditSource.New, PermissionChecker.ChildSettings, AppSettings.CurrentUser, ValueConverter.GetMachineName(), AppSettings.Workstation, DateTime.Now, AppInfo.ModuleName, Application.ProductVersion, this.approvalNote);
                }

                // These three fields become the baseline for the next edit save. savedDocNo drives
                // the master Where and the saved-lines read, savedAccount the reversals, and
                // lastDate the line-date comparison.
                this.savedDocNo = docNo;
                this.savedAccount = this.accountComboBox.Text;
                this.lastDate = this.dateEdit.DateTime;

                if (!this.forceReload)
                {
                    // LoadVoucher reloads the committed document only for interactive saves.
                    this.LoadVoucher(docNo);
                }

                // The success text always goes into message. A dialog appears only with
                // showMessages, and the year warning is appended only when the save is also
                // interactive.
                msg = string.Format(StringTable.GetString(1114697822), docNo);
                message = msg;

                if (showMessages)
                {
                    if (!this.forceReload)
                    {
                        string periodWarning = this.comboLookup.BuildYearWarning(docTime);
                        if (periodWarning != string.Empty)
                        {
                            msg += periodWarning;
                        }
                    }
                    MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // The form switches to VIEW mode only after a successful commit. On failure it
                // stays in its current mode so the user can retry.
                this.editMode = ValueConverter.EditMode.VIEW;
                // In the add branch, CloseMatchingForms runs even under forceReload, while the
                // edit branch calls it only for interactive saves.
                this.ApplyModeButtons();
                this.CloseMatchingForms();

                if (!this.forceReload)
                {
                    ValueConverter.SetStatus(UiHelper.LocalizedText19);
                }

                // result becomes 0 before RefreshOpenForms, so the return value does not depend on
                // that refresh.
                result = 0;

                if (!this.forceReload)
                {
                    this.RefreshOpenForms();
                }
            }
            else
            {
                // A commit status of -2 switches the form to EDIT mode. Every other failure status
                // leaves the mode unchanged.
                if (status == -2)
                {
                    this.editMode = ValueConverter.EditMode.EDIT;
                }

                result = 1;
                msg = string.Format(StringTable.GetString(1115366870), docNo);
                if (showMessages)
                {
                    ErrorReporter.Show(msg, errorText);
                }
                // On a commit failure, message carries errorText rather than the formatted msg
                // shown in the dialog.
                message = errorText;
            }
        }
        else if (this.editMode == ValueConverter.EditMode.EDIT)
        {
            // In edit mode, a number equal to this StringTable value cannot be saved. message is
            // filled in either case, while the dialog and focus are used only for interactive
            // saves.
            if (this.numberEdit.Text.Trim().ToUpper() == StringTable.GetString(1114698587))
            {
                msg = string.Format(StringTable.GetString(1114697783), docNo);
                message = msg;
                if (!this.forceReload)
                {
                    MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.numberEdit.Focus();
                }
                return result;
            }

            // The stored master row must still exist under savedDocNo. A result of 0 moves the
            // form to REFRESH mode, updates the buttons and returns -1.
            status = this.dataAccess.RecordExists(this.historyKey, StringTable.GetString(1114679816), this.savedDocNo);
            if (status == 0)
            {
                msg = string.Format(StringTable.GetString(1114697974), this.savedDocNo);
                MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.editMode = ValueConverter.EditMode.REFRESH;
                this.ApplyModeButtons();
                return result;
            }

            // Renaming needs the new number to be free in both tables. Lines with links also block
            // a rename, and in that case the box is reset to savedDocNo.
            if (!docNo.Equals(this.savedDocNo))
            {
                status = this.dataAccess.RecordExists(this.historyKey, StringTable.GetString(1114679816), docNo);
                if (status == 1)
                {
                    msg = string.Format(StringTable.GetString(1114698582), docNo);
                    MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.numberEdit.Focus();
                    return result;
                }

                status = this.dataAccess.RecordExists(this.tertiaryConfigKey, StringTable.GetString(1114679816), docNo);
                if (status == 1)
                {
                    msg = string.Format(StringTable.GetString(1114698582), docNo);
                    MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.numberEdit.Focus();
                    return result;
                }

                if (ValueConverter.HasLinkedRows(lines))
                {
                    msg = string.Format(StringTable.GetString(1115378914), docNo);
                    MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.numberEdit.Focus();
                    this.numberEdit.Text = this.savedDocNo;
                    return result;
                }
            }

            // Unlike the add branch, docTime keeps the editor's own time of day to the second. Any
            // part below a second is dropped.
            docTime = new DateTime(this.dateEdit.DateTime.Year, this.dateEdit.DateTime.Month, this.dateEdit.DateTime.Day, this.dateEdit.DateTime.Hour, this.dateEdit.DateTime.Minute, this.dateEdit.DateTime.Second);

            // Linked lines also block the save when FindEarlierAmount returns text for the new
            // date.
            if (ValueConverter.HasLinkedRows(lines))
            {
                string linkWarning = this.comboLookup.FindEarlierAmount(this.detailTable, docTime);
                if (linkWarning != string.Empty)
                {
                    msg = linkWarning;
                    message = msg;
                    if (showMessages)
                    {
                        MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    return result;
                }
            }

            // FindEarlierRecord returns non-empty text when the save must stop. message always
            // receives it, but a dialog appears only with showMessages.
            msg = this.comboLookup.FindEarlierRecord(this.savedDocNo, docTime, this.documentType);
            if (msg != string.Empty)
            {
                message = msg;
                if (showMessages)
                {
                    MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return result;
            }

            // ** update the master row **
            updateWriter = new RecordWriter3();
            // The update follows the same builder pattern as the insert but sets no value for the
            // 1114698511 and 1114698692 columns that the insert writes.
            updateWriter.Reset();
            updateWriter.Prepare(RecordWriter3.BatchAction.Update, this.historyKey);
            updateWriter.SetValue(StringTable.GetString(1114679816), docNo);
            updateWriter.SetValue(StringTable.GetString(1114686090), docTime);
            updateWriter.SetValue(StringTable.GetString(1114682231), this.documentType);
            updateWriter.SetValue(StringTable.GetString(1114698741), this.lookupEdit.EditValue);
            updateWriter.SetValue(StringTable.GetString(1115372528), this.settlementTypeEdit.EditValue);
            updateWriter.SetValue(StringTable.GetString(1114641069), this.locationComboBox.EditValue);
            updateWriter.SetValue(StringTable.GetString(1114698528), this.advanceEdit.EditValue);
            updateWriter.SetValue(StringTable.GetString(1115361941), this.accountComboBox.EditValue);
            updateWriter.SetValue(StringTable.GetString(1114686122), this.notesEdit.EditValue.ToString());
            updateWriter.SetValue(StringTable.GetString(1115372513), this.taxAmount);
            updateWriter.SetValue(StringTable.GetString(1115372433), this.netAmount);
            updateWriter.SetValue(StringTable.GetString(1114645807), this.sumEdit.EditValue);
            updateWriter.SetValue(StringTable.GetString(1115417659), this.adjustEdit.EditValue);
            updateWriter.SetValue(StringTable.GetString(1115473690), this.quantityEdit.EditValue);
            updateWriter.SetValue(StringTable.GetString(1115077453), this.valueEdit.EditValue);
            updateWriter.SetValue(StringTable.GetString(1114760759), this.totalEdit.EditValue);
            updateWriter.SetValue(StringTable.GetString(1115372422), this.averageEdit.EditValue);
            updateWriter.SetValue(StringTable.GetString(1115372470), this.rateEdit.EditValue);

            // Forced reloads leave the 1114698111 column and the timestamp column as they are
            // stored.
            if (!this.forceReload)
            {
                updateWriter.SetValue(StringTable.GetString(1114698111), this.requestNoEdit.EditValue);
                updateWriter.SetValue(StringTable.GetString(1114681700), DateTime.Now);
            }

            updateWriter.SetValue(StringTable.GetString(1115473676), this.captionOne);
            updateWriter.SetValue(StringTable.GetString(1115372455), this.captionTwo);
            updateWriter.SetValue(StringTable.GetString(1115386620), this.captionThree);
            updateWriter.SetValue(StringTable.GetString(1115461971), this.captionFour);
            updateWriter.SetValue(StringTable.GetString(1115473727), this.captionFive);
            updateWriter.SetValue(StringTable.GetString(1114914816), this.captionSix);
            updateWriter.SetValue(StringTable.GetString(1115386592), this.captionSeven);
            updateWriter.SetValue(StringTable.GetString(1115418057), this.paidEdit.EditValue);
            updateWriter.SetValue(StringTable.GetString(1115473697), this.adjustmentEdit.EditValue);
            updateWriter.SetValue(StringTable.GetString(1114914940), this.changeEdit.EditValue);
            updateWriter.SetValue(StringTable.GetString(1115371607), this.extraEdit.EditValue);
            updateWriter.SetValue(StringTable.GetString(1115417643), this.captionEight);
            updateWriter.SetValue(StringTable.GetString(1115346981), this.discountTotalEdit.EditValue);

            if (this.dueDateEdit.EditValue == null)
            {
                updateWriter.SetValue(StringTable.GetString(1115367395), DateTime.Today);
            }
            else
            {
                updateWriter.SetValue(StringTable.GetString(1115367395), this.dueDateEdit.DateTime.Date);
            }

            updateWriter.SetValue(StringTable.GetString(1115417890), this.paymentKind);
            updateWriter.SetValue(StringTable.GetString(1115149258), this.amountEdit.EditValue);
            updateWriter.SetValue(StringTable.GetString(1115149279), this.codeEdit.EditValue);
            updateWriter.SetValue(StringTable.GetString(1114887335), this.typeComboBox.EditValue);

            if (!string.IsNullOrEmpty(this.statusText))
            {
                updateWriter.SetValue(StringTable.GetString(1114773093), this.statusText);
            }
            else
            {
                updateWriter.SetValue(StringTable.GetString(1114773093), null);
            }

            if (!string.IsNullOrEmpty(this.approvalNote))
            {
                updateWriter.SetValue(StringTable.GetString(1114698643), this.approvalNote);
            }

            // SetValue writes docNo while the Where matches savedDocNo, so a renamed document
            // updates its stored row and changes its number in one statement.
            updateWriter.Where(StringTable.GetString(1114679816), StringTable.GetString(1114673589), this.savedDocNo, string.Empty);
            updateWriter.Queue();

            status = 0;

            if (!this.forceReload)
            {
                ValueConverter.SetProgress(20);
            }

            // ** read the saved detail rows **
            string savedLinesQuery = StringTable.GetString(1115473897);
            // The saved lines are read with Fill through the same writer while the master update
            // is still only queued, so savedLines holds the stored rows as they were before this
            // save. A positive Fill result ends the method with result still -1, and nothing
            // queued is committed.
            DataTable savedLines = null;
            updateWriter.Prepare(RecordWriter3.BatchAction.Select);
            updateWriter.SetQuery(savedLinesQuery);
            updateWriter.SetValue(StringTable.GetString(1114679816), this.savedDocNo);
            if (updateWriter.Fill(ref savedLines) > 0)
            {
                return result;
            }

            // ** remove saved rows that are no longer in the grid **
            rowIndex = 0;
            // The first pass undoes every stored line whose line number is no longer in the grid:
            // it fixes warehouse stock, deletes and reverses the line's postings, then deletes the
            // detail row.
            if (savedLines != null)
            {
                foreach (DataRow savedLine in savedLines.Rows)
                {
                    string savedLineNo = ValueConverter.AsString(savedLine[StringTable.GetString(1114679833)]);
                    if (ValueConverter.FindRowIndex(lines, StringTable.GetString(1114679833), savedLineNo) == -1)
                    {
                        DataRow savedRow = ValueConverter.FindRow(savedLines, StringTable.GetString(1114679833), savedLineNo);
                        // The stored quantity goes in as the old quantity and 0 as the new one,
                        // the mirror of the insert path. For example, a stored 5 becomes old 5 and
                        // new 0.
                        decimal savedQuantity = ValueConverter.AsDecimal(savedRow[StringTable.GetString(1114698715)]);
                        string savedRowType = ValueConverter.AsString(savedLine[StringTable.GetString(1114682231)]);

                        if (this.documentType.Equals(DocumentTypes.CashSale) || this.documentType.Equals(DocumentTypes.CreditSale))
                        {
                            this.amountCalculator.UpdateWarehouseStock(ValueConverter.AsString(savedRow[StringTable.GetString(1115372050)]), this.settlementTypeEdit.Text, ValueConverter.AsString(savedLine[StringTable.GetString(1114663675)]), ValueConverter.AsDecimal(savedRow[StringTable.GetString(1115372148)]), savedQuantity, 0m, ref updateWriter);
                        }
                        else if (this.documentType.Equals(DocumentTypes.CashReturn) || this.documentType.Equals(DocumentTypes.CreditReturn))
                        {
                            this.amountCalculator.ReverseWarehouseStock(ValueConverter.AsString(savedRow[StringTable.GetString(1115372050)]), this.settlementTypeEdit.Text, ValueConverter.AsString(savedLine[StringTable.GetString(1114663675)]), ValueConverter.AsDecimal(savedRow[StringTable.GetString(1115372148)]), savedQuantity, 0m, ref updateWriter);
                        }

                        // The line's existing postings are deleted by document, item and line
                        // number before the reversal entries below are queued.
                        this.amountCalculator.DeleteLinePostings(ValueConverter.AsString(savedLine[StringTable.GetString(1114679816)]), ValueConverter.AsString(savedLine[StringTable.GetString(1114663675)]), ValueConverter.AsString(savedLine[StringTable.GetString(1114679833)]), this.documentType, ref updateWriter);

                        if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Standard)
                        {
                            // Standard mode negates the stored quantity against savedAccount. For
                            // example, a stored 5 posts -5 with the stored cost. ReverseLine is
                            // then queued with the current docNo.
                            this.amountCalculator.PostStockMovement(ValueConverter.AsString(savedLine[StringTable.GetString(1114663675)]), this.savedAccount, ValueConverter.AsString(savedLine[StringTable.GetString(1114663655)]), decimal.MinusOne * ValueConverter.AsDecimal(savedLine[StringTable.GetString(1114698715)]), ValueConverter.AsDecimal(savedLine[StringTable.GetString(1114959212)]), savedRowType, false, ref updateWriter);
                            this.amountCalculator.ReverseLine(savedLineNo, docNo, this.documentType, PriceCalculator3.PostingKind.Reverse, ref updateWriter);
                        }
                        else if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Simplified)
                        {
                            // The saved net price is worked out from the stored row's own columns,
                            // so the reversal uses stored values rather than anything edited in
                            // the grid.
                            decimal savedNetPrice = ValueConverter.AsDecimal(savedLine[StringTable.GetString(1114666594)])
                                                  - this.amountCalculator.CalculateTax(ValueConverter.AsDecimal(savedLine[StringTable.GetString(1114666594)]), ValueConverter.AsDecimal(savedLine[StringTable.GetString(1114887345)]), ValueConverter.AsString(savedLine[StringTable.GetString(1114773093)]));
                            decimal savedDiscount = ValueConverter.AsDecimal(savedLine[StringTable.GetString(1114887407)]);
                            decimal savedExtraOne = ValueConverter.AsDecimal(savedLine[StringTable.GetString(1115077318)]);
                            decimal savedExtraTwo = ValueConverter.AsDecimal(savedLine[StringTable.GetString(1115077366)]);
                            decimal savedExtraThree = ValueConverter.AsDecimal(savedLine[StringTable.GetString(1115077350)]);
                            string savedUnit = ValueConverter.AsString(savedLine[StringTable.GetString(1114663403)]);
                            string savedCode = ValueConverter.AsString(savedLine[StringTable.GetString(1114663214)]);
                            decimal savedLineQuantity = ValueConverter.AsDecimal(savedLine[StringTable.GetString(1114679962)]);
                            this.amountCalculator.ReverseSalesLine(savedLineNo, docNo, this.savedAccount, savedCode, savedLineQuantity, savedUnit, savedNetPrice, savedDiscount, savedExtraOne, savedExtraTwo, savedExtraThree, ref updateWriter);
                        }

                        // The delete is queued after the stock and posting reversals that read
                        // this line, keeping that order in the batch.
                        updateWriter.Prepare(RecordWriter3.BatchAction.Delete, this.detailSql);
                        updateWriter.Where(StringTable.GetString(1114679833), StringTable.GetString(1114673589), savedLineNo, string.Empty);
                        updateWriter.Queue();

                        if (!this.forceReload)
                        {
                            ValueConverter.UpdateProgress(lines.Rows.Count, rowIndex, 20, 20);
                        }
                    }
                }
            }

            // ** update, insert or keep the grid rows **
            if (savedLines != null)
            {
                // The second pass walks every grid row, and its marker column picks one of four
                // branches: full update, insert, cost and posting refresh, or a light update.
                rowIndex = 0;
                foreach (DataRow row in lines.Rows)
                {
                    string lineNo = ValueConverter.AsString(row[StringTable.GetString(1114679833)]);

                    if (ValueConverter.AsString(row[StringTable.GetString(1114638846)]).Equals(StringTable.GetString(1114642200)))
                    {
                        // A fully updated row is matched to its stored version by line number. The
                        // old and new item, unit, quantity and cost drive the adjustment calls
                        // below.
                        DataRow oldRow = ValueConverter.FindRow(savedLines, StringTable.GetString(1114679833), lineNo);
                        string warehouse = ValueConverter.AsString(row[StringTable.GetString(1115372050)]);
                        string oldItemCode = ValueConverter.AsString(oldRow[StringTable.GetString(1114663675)]);
                        string newItemCode = ValueConverter.AsString(row[StringTable.GetString(1114663675)]);
                        string oldUnit = ValueConverter.AsString(oldRow[StringTable.GetString(1114663655)]);
                        string newUnit = ValueConverter.AsString(row[StringTable.GetString(1114663655)]);
                        decimal oldQuantity = ValueConverter.AsDecimal(oldRow[StringTable.GetString(1114698715)]);
                        decimal newQuantity = ValueConverter.AsDecimal(row[StringTable.GetString(1114698715)]);
                        string rowType = ValueConverter.AsString(row[StringTable.GetString(1114682231)]);
                        string stockFlag = ValueConverter.AsString(row[StringTable.GetString(1115372032)]);
                        decimal oldCost = ValueConverter.AsDecimal(oldRow[StringTable.GetString(1114959212)]);
                        decimal newCost = ValueConverter.AsDecimal(row[StringTable.GetString(1114959212)]);

                        updateWriter.Prepare(RecordWriter3.BatchAction.Update, this.detailSql);
                        updateWriter.SetValue(StringTable.GetString(1114679833), lineNo);
                        updateWriter.SetValue(StringTable.GetString(1114679816), docNo);
                        updateWriter.SetValue(StringTable.GetString(1114698683), ValueConverter.AsInt(row[StringTable.GetString(1114698683)]));
                        updateWriter.SetValue(StringTable.GetString(1114663675), ValueConverter.AsString(row[StringTable.GetString(1114663675)]));
                        updateWriter.SetValue(StringTable.GetString(1114698715), ValueConverter.AsDecimal(row[StringTable.GetString(1114698715)]));
                        updateWriter.SetValue(StringTable.GetString(1115372148), ValueConverter.AsDecimal(row[StringTable.GetString(1115372148)]));
                        updateWriter.SetValue(StringTable.GetString(1114663655), ValueConverter.AsString(row[StringTable.GetString(1114663655)]));
                        updateWriter.SetValue(StringTable.GetString(1114663786), ValueConverter.AsDecimal(row[StringTable.GetString(1114663786)]));
                        updateWriter.SetValue(StringTable.GetString(1114760780), ValueConverter.AsDecimal(row[StringTable.GetString(1114760780)]));
                        updateWriter.SetValue(StringTable.GetString(1114760946), ValueConverter.AsDecimal(row[StringTable.GetString(1114760946)]));
                        updateWriter.SetValue(StringTable.GetString(1114760883), ValueConverter.AsDecimal(row[StringTable.GetString(1114760883)]));
                        updateWriter.SetValue(StringTable.GetString(1114761076), ValueConverter.AsDecimal(row[StringTable.GetString(1114761076)]));
                        updateWriter.SetValue(StringTable.GetString(1114637804), ValueConverter.AsDecimal(row[StringTable.GetString(1114637804)]));
                        updateWriter.SetValue(StringTable.GetString(1114760759), ValueConverter.AsDecimal(row[StringTable.GetString(1114760759)]));
                        updateWriter.SetValue(StringTable.GetString(1114681700), DateTime.Now);
                        updateWriter.SetValue(StringTable.GetString(1115372050), warehouse);
                        updateWriter.SetValue(StringTable.GetString(1115415788), ValueConverter.AsString(row[StringTable.GetString(1115415788)]));
                        updateWriter.SetValue(StringTable.GetString(1114959212), newCost);
                        updateWriter.SetValue(StringTable.GetString(1114887458), ValueConverter.ToDbValue(row[StringTable.GetString(1114887458)]));
                        updateWriter.SetValue(StringTable.GetString(1114771203), ValueConverter.AsString(row[StringTable.GetString(1114771203)]));

                        if (!string.IsNullOrEmpty(ValueConverter.AsString(row[StringTable.GetString(1114887174)])))
                        {
                            updateWriter.SetValue(StringTable.GetString(1114773093), ValueConverter.AsString(row[StringTable.GetString(1114887174)]));
                        }
                        else
                        {
                            updateWriter.SetValue(StringTable.GetString(1114773093), null);
                        }

                        // The Where matches the row's line value as it stands, while a newly
                        // inserted row prefixes docNo to its line value.
                        updateWriter.Where(StringTable.GetString(1114679833), StringTable.GetString(1114673589), lineNo, string.Empty);
                        updateWriter.Queue();

                        decimal netPrice = ValueConverter.AsDecimal(row[StringTable.GetString(1114663786)])
                                         - this.amountCalculator.CalculateTax(ValueConverter.AsDecimal(row[StringTable.GetString(1114663786)]), ValueConverter.AsDecimal(row[StringTable.GetString(1114760759)]), ValueConverter.AsString(row[StringTable.GetString(1114887174)]));
                        decimal lineDiscount = ValueConverter.AsDecimal(row[StringTable.GetString(1114887407)]);
                        decimal extraOne = ValueConverter.AsDecimal(row[StringTable.GetString(1115077318)]);
                        decimal extraTwo = ValueConverter.AsDecimal(row[StringTable.GetString(1115077366)]);
                        decimal extraThree = ValueConverter.AsDecimal(row[StringTable.GetString(1115077350)]);
                        decimal headerQuantity = Convert.ToDecimal(this.quantityEdit.EditValue);
                        // Standard mode keys UpdateSalesLine by the 1114644440 column, not by the
                        // line number.
                        string postingKey = ValueConverter.AsString(row[StringTable.GetString(1114644440)]);

                        if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Standard)
                        {
                            this.amountCalculator.UpdateSalesLine(postingKey, docNo, docTime, this.documentType, this.accountComboBox.Text, ValueConverter.AsString(row[StringTable.GetString(1114663214)]), ValueConverter.AsDecimal(row[StringTable.GetString(1114698715)]), ValueConverter.AsString(row[StringTable.GetString(1114663655)]), netPrice, lineDiscount, extraOne, extraTwo, extraThree, headerQuantity, newCost, ref updateWriter);
                            // The stock adjustment pairs the old values, negated and on
                            // savedAccount, with the new values on the current account. For
                            // example, an old 5 and a new 8 give -5 and +8.
                            this.amountCalculator.AdjustStockMovement(oldItemCode, this.savedAccount, oldUnit, decimal.MinusOne * oldQuantity, oldCost, this.accountComboBox.Text, newUnit, newQuantity, newCost, rowType, false, ref updateWriter);
                        }
                        else if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Simplified)
                        {
                            // The old net price is calculated with the saved row's tax code, so the
                            // reversal matches what was posted.
                            decimal oldNetPrice = ValueConverter.AsDecimal(oldRow[StringTable.GetString(1114663786)])
                                                - this.amountCalculator.CalculateTax(ValueConverter.AsDecimal(oldRow[StringTable.GetString(1114663786)]), ValueConverter.AsDecimal(oldRow[StringTable.GetString(1114760759)]), ValueConverter.AsString(oldRow[StringTable.GetString(1114773093)]));
                            decimal oldDiscount = ValueConverter.AsDecimal(oldRow[StringTable.GetString(1114887407)]);
                            decimal oldExtraOne = ValueConverter.AsDecimal(oldRow[StringTable.GetString(1115077318)]);
                            decimal oldExtraTwo = ValueConverter.AsDecimal(oldRow[StringTable.GetString(1115077366)]);
                            decimal oldExtraThree = ValueConverter.AsDecimal(oldRow[StringTable.GetString(1115077350)]);
                            decimal newNetPrice = ValueConverter.AsDecimal(row[StringTable.GetString(1114663786)])
                                                - this.amountCalculator.CalculateTax(ValueConverter.AsDecimal(row[StringTable.GetString(1114663786)]), ValueConverter.AsDecimal(row[StringTable.GetString(1114760759)]), ValueConverter.AsString(row[StringTable.GetString(1114887174)]));
                            decimal newDiscount = ValueConverter.AsDecimal(row[StringTable.GetString(1114887407)]);
                            decimal newExtraOne = ValueConverter.AsDecimal(row[StringTable.GetString(1115077318)]);
                            decimal newExtraTwo = ValueConverter.AsDecimal(row[StringTable.GetString(1115077366)]);
                            decimal newExtraThree = ValueConverter.AsDecimal(row[StringTable.GetString(1115077350)]);
                            // AdjustSalesLine gets the old and new net prices, discounts and
                            // extras together, with savedAccount for the old side and the current
                            // account for the new side.
                            this.amountCalculator.AdjustSalesLine(lineNo, docNo, newItemCode, this.savedAccount, oldQuantity, oldUnit, oldNetPrice, oldDiscount, oldExtraOne, oldExtraTwo, oldExtraThree, this.accountComboBox.Text, newQuantity, newUnit, newNetPrice, newDiscount, newExtraOne, newExtraTwo, newExtraThree, ref updateWriter);
                        }

                        if (this.documentType.Equals(DocumentTypes.CashSale) || this.documentType.Equals(DocumentTypes.CreditSale))
                        {
                            // The warehouse call uses the stored row's warehouse and item code,
                            // with newQuantity, oldQuantity and newQuantity as its three amounts.
                            // Return types use ReverseWarehouseStock with the same arguments.
                            this.amountCalculator.UpdateWarehouseStock(ValueConverter.AsString(oldRow[StringTable.GetString(1115372050)]), this.settlementTypeEdit.Text, oldItemCode, newQuantity, oldQuantity, newQuantity, ref updateWriter);
                        }
                        else if (this.documentType.Equals(DocumentTypes.CashReturn) || this.documentType.Equals(DocumentTypes.CreditReturn))
                        {
                            this.amountCalculator.ReverseWarehouseStock(ValueConverter.AsString(oldRow[StringTable.GetString(1115372050)]), this.settlementTypeEdit.Text, oldItemCode, newQuantity, oldQuantity, newQuantity, ref updateWriter);
                        }

                        // Component postings are queued again from the grid's current values,
                        // under the same flag and StockOption rule as the insert path.
                        if (stockFlag.Equals(StringTable.GetString(1114675194)))
                        {
                            bool useAverage = false;
                            if (AppSettings.StockOption == StringTable.GetString(1115022736))
                            {
                                useAverage = true;
                            }
                            this.amountCalculator.PostComponentItems(newItemCode, newUnit, ValueConverter.AsDecimal(row[StringTable.GetString(1114663786)]), ValueConverter.AsDecimal(row[StringTable.GetString(1114760780)]), ValueConverter.AsDecimal(row[StringTable.GetString(1114760946)]), ValueConverter.AsDecimal(row[StringTable.GetString(1114760883)]), ValueConverter.AsDecimal(row[StringTable.GetString(1114761076)]), Convert.ToString(this.locationComboBox.EditValue), Convert.ToDecimal(this.advanceEdit.EditValue), useAverage, ref updateWriter);
                        }
                    }
                    else if (ValueConverter.AsString(row[StringTable.GetString(1114638846)]).Equals(StringTable.GetString(1114642196)))
                    {
                        string itemCode = ValueConverter.AsString(row[StringTable.GetString(1114663675)]);
                        string unitCode = ValueConverter.AsString(row[StringTable.GetString(1114663655)]);
                        decimal quantity = ValueConverter.AsDecimal(row[StringTable.GetString(1114698715)]);
                        string rowType = ValueConverter.AsString(row[StringTable.GetString(1114682231)]);
                        string stockFlag = ValueConverter.AsString(row[StringTable.GetString(1115372032)]);
                        // An inserted row gets docNo followed by its line value as its key, for
                        // the detail row and the sales posting alike, as in the add branch.
                        string newLineNo = docNo + ValueConverter.AsString(row[StringTable.GetString(1114679833)]);
                        decimal cost = ValueConverter.AsDecimal(row[StringTable.GetString(1115372093)]);

                        updateWriter.Prepare(RecordWriter3.BatchAction.Insert, this.detailSql);
                        updateWriter.SetValue(StringTable.GetString(1114679833), newLineNo);
                        updateWriter.SetValue(StringTable.GetString(1114698683), ValueConverter.AsInt(row[StringTable.GetString(1114698683)]));
                        updateWriter.SetValue(StringTable.GetString(1114679816), docNo);
                        updateWriter.SetValue(StringTable.GetString(1114663675), ValueConverter.AsString(row[StringTable.GetString(1114663675)]));
                        updateWriter.SetValue(StringTable.GetString(1114698715), ValueConverter.AsDecimal(row[StringTable.GetString(1114698715)]));
                        updateWriter.SetValue(StringTable.GetString(1115372148), ValueConverter.AsDecimal(row[StringTable.GetString(1115372148)]));
                        updateWriter.SetValue(StringTable.GetString(1114663655), ValueConverter.AsString(row[StringTable.GetString(1114663655)]));
                        updateWriter.SetValue(StringTable.GetString(1114663786), ValueConverter.AsDecimal(row[StringTable.GetString(1114663786)]));
                        updateWriter.SetValue(StringTable.GetString(1114760780), ValueConverter.AsDecimal(row[StringTable.GetString(1114760780)]));
                        updateWriter.SetValue(StringTable.GetString(1114760946), ValueConverter.AsDecimal(row[StringTable.GetString(1114760946)]));
                        updateWriter.SetValue(StringTable.GetString(1114760883), ValueConverter.AsDecimal(row[StringTable.GetString(1114760883)]));
                        updateWriter.SetValue(StringTable.GetString(1114761076), ValueConverter.AsDecimal(row[StringTable.GetString(1114761076)]));
                        updateWriter.SetValue(StringTable.GetString(1114637804), ValueConverter.AsDecimal(row[StringTable.GetString(1114637804)]));
                        updateWriter.SetValue(StringTable.GetString(1114760759), ValueConverter.AsDecimal(row[StringTable.GetString(1114760759)]));
                        updateWriter.SetValue(StringTable.GetString(1114681700), DateTime.Now);
                        updateWriter.SetValue(StringTable.GetString(1115372050), ValueConverter.AsString(row[StringTable.GetString(1115372050)]));
                        updateWriter.SetValue(StringTable.GetString(1115415788), ValueConverter.AsString(row[StringTable.GetString(1115415788)]));
                        updateWriter.SetValue(StringTable.GetString(1114959212), cost);
                        updateWriter.SetValue(StringTable.GetString(1114887458), ValueConverter.ToDbValue(row[StringTable.GetString(1114887458)]));
                        updateWriter.SetValue(StringTable.GetString(1114771203), ValueConverter.AsString(row[StringTable.GetString(1114771203)]));

                        if (!string.IsNullOrEmpty(ValueConverter.AsString(row[StringTable.GetString(1114887174)])))
                        {
                            updateWriter.SetValue(StringTable.GetString(1114773093), ValueConverter.AsString(row[StringTable.GetString(1114887174)]));
                        }
                        else
                        {
                            updateWriter.SetValue(StringTable.GetString(1114773093), null);
                        }

                        updateWriter.Queue();

                        decimal netPrice = ValueConverter.AsDecimal(row[StringTable.GetString(1114663786)])
                                         - this.amountCalculator.CalculateTax(ValueConverter.AsDecimal(row[StringTable.GetString(1114663786)]), ValueConverter.AsDecimal(row[StringTable.GetString(1114760759)]), ValueConverter.AsString(row[StringTable.GetString(1114887174)]));
                        decimal lineDiscount = ValueConverter.AsDecimal(row[StringTable.GetString(1114887407)]);
                        decimal extraOne = ValueConverter.AsDecimal(row[StringTable.GetString(1115077318)]);
                        decimal extraTwo = ValueConverter.AsDecimal(row[StringTable.GetString(1115077366)]);
                        decimal extraThree = ValueConverter.AsDecimal(row[StringTable.GetString(1115077350)]);
                        decimal headerQuantity = Convert.ToDecimal(this.quantityEdit.EditValue);
                        string lineKey = newLineNo;

                        if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Standard)
                        {
                            this.amountCalculator.PostSalesLine(lineKey, docNo, docTime, this.documentType, this.accountComboBox.Text, ValueConverter.AsString(row[StringTable.GetString(1114663214)]), ValueConverter.AsDecimal(row[StringTable.GetString(1114698715)]), ValueConverter.AsString(row[StringTable.GetString(1114663655)]), netPrice, lineDiscount, extraOne, extraTwo, extraThree, headerQuantity, cost, ref updateWriter);
                            this.amountCalculator.PostStockMovement(itemCode, this.accountComboBox.Text, unitCode, quantity, cost, rowType, false, ref updateWriter);
                        }
                        else if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Simplified)
                        {
                            this.amountCalculator.PostSalesLine(lineKey, docNo, docTime, this.documentType, this.accountComboBox.Text, ValueConverter.AsString(row[StringTable.GetString(1114663214)]), ValueConverter.AsDecimal(row[StringTable.GetString(1114698715)]), ValueConverter.AsString(row[StringTable.GetString(1114663655)]), netPrice, lineDiscount, extraOne, extraTwo, extraThree, headerQuantity, ref updateWriter);
                        }

                        if (stockFlag.Equals(StringTable.GetString(1114675194)))
                        {
                            bool useAverage = false;
                            if (AppSettings.StockOption == StringTable.GetString(1115022736))
                            {
                                useAverage = true;
                            }
                            this.amountCalculator.PostComponentItems(itemCode, unitCode, ValueConverter.AsDecimal(row[StringTable.GetString(1114663786)]), ValueConverter.AsDecimal(row[StringTable.GetString(1114760780)]), ValueConverter.AsDecimal(row[StringTable.GetString(1114760946)]), ValueConverter.AsDecimal(row[StringTable.GetString(1114760883)]), ValueConverter.AsDecimal(row[StringTable.GetString(1114761076)]), Convert.ToString(this.locationComboBox.EditValue), Convert.ToDecimal(this.advanceEdit.EditValue), useAverage, ref updateWriter);
                        }
                    }
                    else if (ValueConverter.AsString(row[StringTable.GetString(1114638846)]).Equals(StringTable.GetString(1115302977)))
                    {
                        // This branch rewrites no detail columns apart from a possible cost fix,
                        // and it posts the sales line again from the grid values.
                        DataRow oldRow = ValueConverter.FindRow(savedLines, StringTable.GetString(1114679833), lineNo);
                        string itemCode = ValueConverter.AsString(row[StringTable.GetString(1114663675)]);
                        string unitCode = ValueConverter.AsString(row[StringTable.GetString(1114663655)]);
                        decimal quantity = ValueConverter.AsDecimal(row[StringTable.GetString(1114698715)]);
                        string postingLineNo = ValueConverter.AsString(row[StringTable.GetString(1114679833)]);
                        decimal cost = ValueConverter.AsDecimal(row[StringTable.GetString(1114959212)]);

                        // Cost is written back only when the stored cost is zero or below. For
                        // example, a stored 0 with a grid cost of 12.5 queues an update to 12.5,
                        // while a stored 8 queues none. The posting below uses the grid cost
                        // either way.
                        if (ValueConverter.AsDecimal(oldRow[StringTable.GetString(1114959212)]) <= 0)
                        {
                            updateWriter.Prepare(RecordWriter3.BatchAction.Update, this.detailSql);
                            updateWriter.SetValue(StringTable.GetString(1114959212), cost);
                            updateWriter.Where(StringTable.GetString(1114679833), StringTable.GetString(1114673589), lineNo, string.Empty);
                            updateWriter.Queue();
                        }

                        decimal netPrice = ValueConverter.AsDecimal(row[StringTable.GetString(1114663786)])
                                         - this.amountCalculator.CalculateTax(ValueConverter.AsDecimal(row[StringTable.GetString(1114663786)]), ValueConverter.AsDecimal(row[StringTable.GetString(1114760759)]), ValueConverter.AsString(row[StringTable.GetString(1114887174)]));
                        decimal lineDiscount = ValueConverter.AsDecimal(row[StringTable.GetString(1114887407)]);
                        decimal extraOne = ValueConverter.AsDecimal(row[StringTable.GetString(1115077318)]);
                        decimal extraTwo = ValueConverter.AsDecimal(row[StringTable.GetString(1115077366)]);
                        decimal extraThree = ValueConverter.AsDecimal(row[StringTable.GetString(1115077350)]);
                        decimal headerQuantity = Convert.ToDecimal(this.quantityEdit.EditValue);

                        // This call uses the PostSalesLine overload with cost whatever the posting
                        // mode is, keyed by the raw line value without a docNo prefix.
                        this.amountCalculator.PostSalesLine(postingLineNo, docNo, docTime, this.documentType, this.accountComboBox.Text, itemCode, quantity, unitCode, netPrice, lineDiscount, extraOne, extraTwo, extraThree, headerQuantity, cost, ref updateWriter);
                    }
                    else
                    {
                        // Any other marker value rewrites only the line number and the 1114698683
                        // column. Postings are touched only when the date or number changed.
                        updateWriter.Prepare(RecordWriter3.BatchAction.Update, this.detailSql);
                        updateWriter.SetValue(StringTable.GetString(1114679833), lineNo);
                        updateWriter.SetValue(StringTable.GetString(1114698683), ValueConverter.AsInt(row[StringTable.GetString(1114698683)]));
                        updateWriter.Where(StringTable.GetString(1114679833), StringTable.GetString(1114673589), lineNo, string.Empty);
                        updateWriter.Queue();

                        // lastDate is compared with the full editor value, time included, so
                        // changing only the time of day also queues UpdateLineDate. A renamed
                        // document triggers it too.
                        if (!this.lastDate.Equals(this.dateEdit.DateTime) || !this.savedDocNo.Equals(docNo))
                        {
                            this.amountCalculator.UpdateLineDate(docTime, lineNo, docNo, ref updateWriter);
                        }
                    }

                    rowIndex++;
                    if (!this.forceReload)
                    {
                        ValueConverter.UpdateProgress(lines.Rows.Count, rowIndex, 20, 80);
                    }
                }
            }

            // A renamed document moves its references to the new number in the same batch, as in
            // the add branch.
            if (!this.savedDocNo.Equals(docNo))
            {
                ReferenceUpdater2.RenameReferences(this.savedDocNo, docNo, ref updateWriter);
            }

            if (Convert.ToDecimal(this.discountTotalEdit.EditValue) != 0)
            {
                // The previous settlement is posted negated, then the new one is posted. For
                // example, a previous 40 and a new 55 post -40 and then +55. A zero settlement now
                // skips both calls.
                this.amountCalculator.PostSettlement(this.settlementTypeEdit.Text, this.lastSettlementAmount * decimal.MinusOne, ref updateWriter);
                this.amountCalculator.PostSettlement(this.settlementTypeEdit.Text, Convert.ToDecimal(this.discountTotalEdit.EditValue), ref updateWriter);
            }

            if (this.dataDirty.Equals(true))
            {
                // With dataDirty set, advance postings stored under savedDocNo are removed, and a
                // nonzero advance is posted again under docNo.
                this.amountCalculator.RemoveAdvancePostings(this.savedDocNo, this.documentType, ref updateWriter);
                if (Convert.ToDecimal(this.adjustmentEdit.EditValue) != 0)
                {
                    this.amountCalculator.PostAdvance(docNo, this.captionFive, docTime, this.documentType, Convert.ToDecimal(this.adjustmentEdit.EditValue), this.lookupEdit.EditValue.ToString(), this.descriptionEdit.EditValue.ToString(), StringTable.GetString(1115473874), ref updateWriter);
                }
            }

            // SaveAllLines may leave the writer null, and in that case the save ends with 1 and no
            // commit. errorText is still empty at this point.
            this.SaveAllLines(ref updateWriter);
            if (updateWriter == null)
            {
                msg = string.Format(StringTable.GetString(1115366870), docNo);
                if (showMessages)
                {
                    ErrorReporter.Show(msg, errorText);
                }
                message = msg;
                return 1;
            }
            // Header postings of savedDocNo are reversed and rewritten before the new journal
            // entries are queued.
            BalanceService2.ReversePostings(this.savedDocNo, ref updateWriter);
            this.rowLoader.WriteHeader(this.savedDocNo, ref updateWriter);

            // *** journal postings ***
            netTotal = Convert.ToDecimal(this.rateEdit.EditValue);
            // The journal totals, paid cap and nonCash choice repeat the add branch. For example,
            // net 100, settlement 10, deposit 20 and paid 90 again give a posted paid of 70.
            paid = Convert.ToDecimal(this.paidEdit.EditValue);
            deposit = Convert.ToDecimal(this.adjustmentEdit.EditValue);
            settlement = Convert.ToDecimal(this.discountTotalEdit.EditValue);

            if (netTotal - settlement - deposit < paid)
            {
                paid = netTotal - settlement - deposit;
            }

            if (this.typeComboBox.Text.Equals(StringTable.GetString(1115022791)))
            {
                if (AppSettings.ChangeOption.Equals(StringTable.GetString(1114669486)))
                {
                    nonCash = 0m;
                }
                else
                {
                    nonCash = this.nonCashTotal;
                }
            }

            string notes = this.notesEdit.Text;

            // As in the add branch, the display mode picks the code for the first PostEntryLines
            // call, and the second call always uses 1114927652.
            if (AppSettings.CurrentDisplayMode == AppSettings.DisplayMode.Detailed)
            {
                this.PostEntryLines(ref updateWriter, notes, StringTable.GetString(1115371640), StringTable.GetString(1114675178), docTime);
            }
            else
            {
                this.PostEntryLines(ref updateWriter, notes, StringTable.GetString(1114680627), StringTable.GetString(1114675178), docTime);
            }

            this.PostEntryLines(ref updateWriter, notes, StringTable.GetString(1114927652), StringTable.GetString(1114675178), docTime);
            // A null writer after the entry postings ends with 1 and no commit, and message gets
            // the formatted msg.
            if (updateWriter == null)
            {
                msg = string.Format(StringTable.GetString(1115366870), docNo);
                if (showMessages)
                {
                    ErrorReporter.Show(msg, errorText);
                }
                message = msg;
                return 1;
            }

            this.rowLoader.WriteEntryLinesByMode(this.captionEight, settlement, StringTable.GetString(1114675130), ref this.selectedIndex,
                                       this.captionTwo, nonCash, StringTable.GetString(1114675178), 0,
                                       this.captionThree, rounding, StringTable.GetString(1114675178), 0,
                                       this.paymentKind, this.captionSeven, StringTable.GetString(1114675130), 0,
                                       this.captionOne, discount, StringTable.GetString(1114675130), 0,
                                       this.captionFour, paid, StringTable.GetString(1114675130), 0,
                                       this.captionSix, change, StringTable.GetString(1114675130), 0,
                                       this.captionFive, deposit, StringTable.GetString(1114675130), 0,
                                       string.Empty, 0m, string.Empty, 0,
                                       string.Empty, 0m, string.Empty, 0,
                                       string.Empty, 0m, string.Empty, 0,
                                       docNo, StringTable.GetString(1114674994), docTime, StringTable.GetString(1114679482), notes,
                                       Convert.ToString(this.descriptionEdit.EditValue), Convert.ToString(this.locationComboBox.EditValue), Convert.ToDecimal(this.advanceEdit.EditValue),
                                       JournalWriter3.DefaultJournal, this.documentType, ref updateWriter);

            // One commit sends the master update, line changes, reversals and journal entries
            // together.
            status = updateWriter.Commit(out errorText);

            if (status == 0)
            {
                // result is set to 0 before any follow-up work, so a later refresh does not change
                // what is returned.
                result = 0;
                this.dataDirty = false;
                // The settlement to reverse next time changes only with a commit that posted it.
                if (Convert.ToDecimal(this.discountTotalEdit.EditValue) != 0)
                {
                    this.lastSettlementAmount = Convert.ToDecimal(this.discountTotalEdit.EditValue);
                }

                if (!this.forceReload)
                {
                    // The audit entry for an edit uses the Edit source and a different StringTable
                    // text from the add branch.
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Save, this.documentType, StringTable.GetString(1115473054), string.Empty, docNo, NoOpHelper.AuditSource.Edit, PermissionChecker.ChildSettings, AppSettings.CurrentUser, ValueConverter.GetMachineName(), AppSettings.Workstation, DateTime.Now, AppInfo.ModuleName, Application.ProductVersion, this.approvalNote);
                }

                // The same three baseline fields are updated as in the add branch, so the next
                // edit save starts from this committed state.
                this.savedDocNo = docNo;
                this.savedAccount = this.accountComboBox.Text;
                this.lastDate = this.dateEdit.DateTime;

                if (!this.forceReload)
                {
                    this.LoadVoucher(docNo);
                }

                msg = string.Format(StringTable.GetString(1114697822), docNo);
                message = msg;

                if (showMessages)
                {
                    if (!this.forceReload)
                    {
                        string periodWarning = this.comboLookup.BuildYearWarning(docTime);
                        if (periodWarning != string.Empty)
                        {
                            msg += periodWarning;
                        }
                    }
                    MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // BackgroundSyncRunner starts only for interactive saves in Standard posting mode,
                // after the message dialog, and it receives the box text rather than docNo.
                if (!this.forceReload && AppSettings.CurrentPostingMode == AppSettings.PostingMode.Standard)
                {
                    BackgroundSyncRunner syncRunner = new BackgroundSyncRunner(this.documentType, this.numberEdit.Text, this);
                    syncRunner.StartFullSync();
                }

                // The form returns to VIEW mode after every successful edit commit. Closing
                // matching forms, status text, progress at 100 and refreshing open forms happen
                // only for interactive saves.
                this.editMode = ValueConverter.EditMode.VIEW;
                this.ApplyModeButtons();

                if (!this.forceReload)
                {
                    this.CloseMatchingForms();
                }

                if (!this.forceReload)
                {
                    ValueConverter.SetStatus(UiHelper.LocalizedText19);
                }

                if (!this.forceReload)
                {
                    ValueConverter.SetProgress(100);
                }

                if (!this.forceReload)
                {
                    this.RefreshOpenForms();
                }
            }
            else
            {
                // Any failing commit status returns 1 and leaves editMode as it was, so the user
                // can retry. message carries errorText.
                result = 1;
                msg = string.Format(StringTable.GetString(1115366870), docNo);
                if (showMessages)
                {
                    ErrorReporter.Show(msg, errorText);
                }
                message = errorText;
            }
        }

        // Reaching this line with -1 means editMode was neither ADD nor EDIT, so nothing was
        // queued or committed.
        return result;
    }
}
