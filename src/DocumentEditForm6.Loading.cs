/*
 * Loads a stored document into the form. LoadDocument reads one header row by document id and
 * copies its columns into editors and fields, then fills the summary, related and item tables in
 * turn and applies edit-mode locks. Each query uses the same three calls on DataAccess: one with a
 * single string, one that binds a parameter, and a fetch into a DataTable whose positive return
 * value ends the method before anything changes. LoadSummaryFields refreshes a subset of header
 * values for the current userName, and BuildLineItems then rebuilds the item table with generated
 * row ids. lastRowNumber is shared between the item loaders: FillItemRows raises it to the highest
 * stored row number, and BuildLineItems counts up from there.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using MRG.Controls.UI;
using DevExpress.XtraReports.UI;

public sealed partial class DocumentEditForm6 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Fills the whole form for document doId. It resets the form, prepares posting, copies the
    /// first header row into controls and fields, loads the three row tables, and finally sets
    /// control locks based on the loaded totals and code. isReady is false for the whole load.
    /// </summary>
    private void LoadDocument(string doId)
    {
        DataAccess.Query(StringTable.Get(1115386249));
        DataAccess.Query(StringTable.Get(1114698231), doId);
        DataTable dtDoVeh = null;
        // A positive count from the fetch returns at once, before isReady, ResetForm or posting
        // are touched, so the form keeps whatever it showed before.
        if (DataAccess.Query(StringTable.Get(1114678444), ref dtDoVeh, true) > 0)
        {
            return;
        }
        // isReady stays false from here until the last line. It is set back to true even when no
        // header row exists, which leaves a reset but empty form that reports itself ready.
        this.isReady = false;
        this.ResetForm();
        if (!reloadRequested)
        {
            // Posting is prepared for the document as of today's date unless reloadRequested is
            // set. It runs before any field is filled.
            AccountPosting.Prepare(doId, this.preferredUomKey, true, ValueConverter.CurrentDate(), PermissionChecker.ChildSettings);
        }
        // Only row 0 is read and any further rows are ignored. With a null table or no rows, no
        // fields, grids, locks or totals below are set.
        if (dtDoVeh != null && dtDoVeh.Rows.Count > 0)
        {
            this.descriptionEdit.EditValue = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1114679816)]);
            this.userEdit.EditValue = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1114698511)]);
            this.warehouseCode = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115362039)]);
            this.paymentMethodEdit.EditValue = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115362039)]);
            this.documentDate.EditValue = ValueConverter.ToDateValue(dtDoVeh.Rows[0][StringTable.Get(1114686090)]);
            this.customerEdit.EditValue = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1114698741)]);
            this.contactCode = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115386425)]);
            this.contactName = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115386409)]);
            this.contactAddress = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115386586)]);
            this.contactPhone = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115386571)]);
            this.warehouseLookup.EditValue = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115386425)]);
            // The four original contact fields are filled from the same row columns as the
            // editable contact fields above, so both sets start equal after a load.
            this.originalContactCode = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115386425)]);
            this.originalContactName = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115386409)]);
            this.originalContactAddress = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115386586)]);
            this.originalContactPhone = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115386571)]);
            this.depositAccountEdit.EditValue = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115372528)]);
            this.accountTypeEdit.EditValue = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1114681173)]);
            this.extraAmountEdit.EditValue = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1114698528)]);
            this.noteMemo.EditValue = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1114686122)]);
            this.subtotalEdit.EditValue = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1114645807)]);
            this.ratePercentEdit.EditValue = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115417659)]);
            this.adjustmentAmount.EditValue = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1114760759)]);
            this.amountDue.EditValue = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115372470)]);
            this.actionBox.EditValue = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1114887335)]);
            this.rateEdit.EditValue = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115372422)]);
            this.discountAmount = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115386729)]);
            this.taxAmount = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115386727)]);
            this.feeAmount = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115386645)]);
            this.serviceAmount = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115386627)]);
            this.insuranceId = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115473676)]);
            this.insuranceOther = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115372455)]);
            this.thirdCode = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115386620)]);
            this.agentBranchId = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115461971)]);
            this.customerName = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115473727)]);
            this.vendorName = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1114914816)]);
            this.supplierId = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115461955)]);
            this.chargeOffsetAccount = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115434017)]);
            this.roundingValue = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115386592)]);
            this.voucherAccount = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115462003)]);
            this.collectorId = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115461987)]);
            this.costCenterName = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115434197)]);
            this.colorId = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115434182)]);

            // These three editors must be filled before grandTotal is computed below, because that
            // sum reads their EditValue rather than the row.
            this.depositAmount.EditValue = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115418057)]);
            this.advanceAmount.EditValue = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115473697)]);
            this.changeDue.EditValue = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1114914940)]);
            this.cardNumberEdit.EditValue = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115371607)]);
            // A non-null id in this column takes precedence over the text column. The id is stored
            // lower-cased so that comparisons on roundingKey do not depend on letter case.
            if (ValueConverter.ToNullableId(dtDoVeh.Rows[0][StringTable.Get(1115417916)]).HasValue)
            {
                string entryId = ValueConverter.ToId(dtDoVeh.Rows[0][StringTable.Get(1115417916)]).ToString();
                this.roundingKey = entryId.ToLower();
            }
            else
            {
                this.roundingKey = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115417890)]);
            }
            this.voucherAmount = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115386516)]);
            this.discountTotal = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115386499)]);
            this.pointsAmount = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115434208)]);
            // grandTotal adds the three editor amounts to the voucher, discount total and points
            // fields set just above. For example, 100 + 50 + 0 + 20 + 10 + 5 gives 185.
            this.grandTotal = System.Convert.ToDecimal(this.depositAmount.EditValue) + System.Convert.ToDecimal(this.advanceAmount.EditValue)
                + System.Convert.ToDecimal(this.changeDue.EditValue) + voucherAmount + discountTotal + pointsAmount;
            this.statusCode = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115386559)]);
            this.categoryCode = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115386532)]);
            this.groupCode = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115434128)]);
            this.typeCode = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115386710)]);
            this.classCode = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115389562)]);
            this.sourceCode = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115434118)]);
            // customerEdit already holds the loaded customer here, so originalCustomer captures
            // the value as stored, before any user change.
            this.originalCustomer = this.customerEdit.EditValue.ToString();
            this.calcMode = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1114773093)]);
            this.discountPercent.EditValue = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115149258)]);
            // The discount percent is kept twice: once in the editor and once in
            // originalDiscountPercent, both from the same column.
            this.originalDiscountPercent = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115149258)]);
            this.noteEdit.EditValue = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115149279)]);
            this.notePrompt = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115149279)]);
            this.statusText = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115434154)]);
            // The label shows a fixed prefix from StringTable followed by statusText. An empty
            // status leaves only the prefix.
            this.statusLabel.Text = StringTable.Get(1115434854) + statusText;
            this.priorityTag = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115417643)]);
            this.paidAmount.EditValue = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115346981)]);
            this.paidTotal = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115346981)]);
            // originalPaid keeps the stored paid amount alone, while paidTotal has the carry-over
            // added. With a stored 300 and a carry-over of 50, originalPaid is 300 and paidTotal
            // is 350.
            this.originalPaid = this.paidTotal;
            // The carry-over is looked up from the text that codeEdit holds at this moment.
            this.carryOver = CalculationService.GetCarryOver(this.codeEdit.Text);
            this.paidTotal = this.carryOver + this.paidTotal;
            this.originalAmount = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115473697)]);
            this.originalChange = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1114914940)]);
            this.codeEdit.EditValue = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1114852293)]);
            this.creditAmountEdit.EditValue = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115433407)]);
            this.lotNumber = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115077543)]);
            this.downPayment = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115077556)]);
            this.lotReference = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115417975)]);
            this.creditStatus.EditValue = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115430712)]);
            this.originalCreditStatus = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115430712)]);
            this.filterFrom = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115430710)]);
            this.filterTo = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115430692)]);
            this.filterCategory = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115430868)]);
            this.filterStatus = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115430850)]);
            this.filterRegion = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115430902)]);
            // The note button is enabled only when the loaded note prompt is empty or whitespace.
            // Any text in it disables the button.
            if(!this.notePrompt.Trim().Equals(string.Empty))
                this.noteButton.Enabled = false;
            else
                this.noteButton.Enabled = true;
            // Both date conversions are inside one try. A failure in either leaves valueDate and
            // daysSpin with their earlier values, and the error is discarded.
            try
            {
                this.valueDate.EditValue = ValueConverter.ToDateTime(dtDoVeh.Rows[0][StringTable.Get(1115367395)]).Date;
                // .Date drops the time of day, so the spin gets whole calendar days. A value date
                // ten days after the document date gives 10, and an earlier value date gives a
                // negative count.
                this.daysSpin.Value = (ValueConverter.ToDateTime(dtDoVeh.Rows[0][StringTable.Get(1115367395)]).Date - ValueConverter.ToDateTime(dtDoVeh.Rows[0][StringTable.Get(1114686090)]).Date).Days;
            }
            catch (Exception)
            {

            }
            // UpdateAttachmentButtons runs after the header fields and dates are set, and before the
            // shortage check and total recalculation.
            this.UpdateAttachmentButtons();
            this.salesType = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115062668)]);
            decimal dueValue = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115372470)]);
            decimal depositValue = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115418057)]);
            // The shortage controls appear only when the stored deposit exceeds the stored amount
            // due. Deposit 120 with due 100 shows 20. Equal or smaller deposits hide them and
            // reset the amount to 0.
            if (depositValue > dueValue)
            {
                this.shortageLabel.Visible = true;
                this.shortageAmount.Visible = true;
                this.shortageAmount.EditValue = depositValue - dueValue;
            }
            else
            {
                this.shortageLabel.Visible = false;
                this.shortageAmount.Visible = false;
                this.shortageAmount.EditValue = 0m;
            }
            // RecalculateTotals runs after all header editors are filled, so it works on the
            // loaded values. documentDateValue then keeps the editor's DateTime.
            this.RecalculateTotals();
            this.documentDateValue = this.documentDate.DateTime;
            // The order is header, summary rows, related rows, then item rows. FillRelatedRows
            // filters by paymentMethodEdit, which was filled earlier in this method.
            this.LoadHeader(doId, false);
            this.FillSummaryRows(doId);
            this.FillRelatedRows(doId);
            // FillItemRows also updates lastRowNumber and binds the item grid, so it must run
            // before any code that adds item lines.
            this.FillItemRows(doId);
            
            // Switch the form to edit mode only after all grids are filled, so ApplyModeToControls sees
            // the loaded data. The reference and total locks below then override what it enables.
            this.customerType = ValueConverter.EditMode.Edit;
            this.ApplyModeToControls();
            // A positive sum of these two stored amounts locks the customer, search and amount
            // editors and disables print and search. A sum of 0 or less leaves whatever
            // ApplyModeToControls set.
            decimal totaldp = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1114914924)]);
            decimal totaladdon = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1114914846)]);
            if (totaldp + totaladdon > 0)
            {
                this.customerEdit.Properties.ReadOnly = true;
                this.quickSearchEdit.Properties.ReadOnly = true;
                this.printButton.Enabled = false;
                this.accountTypeEdit.Properties.ReadOnly = true;
                this.extraAmountEdit.Properties.ReadOnly = true;
                this.searchButton.Enabled = false;
            }
            // A non-blank code also locks the customer and search controls and disables lookup and
            // print. Both lock blocks can apply together, and neither one re-enables anything.
            if (!this.codeEdit.Text.Trim().Equals(string.Empty))
            {
                this.lookupButton.Enabled = false;
                this.customerEdit.Properties.ReadOnly = true;
                this.quickSearchEdit.Properties.ReadOnly = true;
                this.searchButton.Enabled = false;
                this.printButton.Enabled = false;
            }
            // The selection handler is called directly with null sender and args, so it must not
            // rely on either argument.
            this.OnSelectionChanged(null, null);
            this.UpdateVatEnabled();
        }
        // Reached on both paths: after a full load and after a reset with no header row.
        this.isReady = true;
    }
    /// <summary>
    /// Rebuilds primaryTable from the stored item rows of doId and binds it to itemGrid. A positive
    /// fetch result returns before the table is rebuilt, leaving the current grid untouched.
    /// </summary>
    private void FillItemRows(string doId)
    {
        DataTable dtDoVehAddl;
        int dorw = 0;
        DataAccess.Query(StringTable.Get(1115433383));
        DataAccess.Query(StringTable.Get(1114698231), doId);
        dtDoVehAddl = null;
        if (DataAccess.Query(StringTable.Get(1114678444), ref dtDoVehAddl, true) > 0)
        {
            return;
        }
        // BuildPrimaryTable runs before the null check, so a null result still leaves a freshly
        // built, empty table bound to the grid.
        this.BuildPrimaryTable();
        if (dtDoVehAddl != null)
        {
            for (int i = 0; i < dtDoVehAddl.Rows.Count; i++)
            {
                System.Data.DataRow dr = this.primaryTable.NewRow();
                // dorw is the number that ExtractNumber takes from the row id text, converted to
                // int. It is only used to track the highest row number.
                dorw = System.Convert.ToInt32(ValueConverter.ExtractNumber(ValueConverter.ToText(dtDoVehAddl.Rows[i][StringTable.Get(1114679833)])));
                dr[StringTable.Get(1114679833)] = ValueConverter.ToText(dtDoVehAddl.Rows[i][StringTable.Get(1114679833)]);
                // The row state marker depends on two flags. Only isEditing together with
                // isAmending gives the second marker. Not editing, or editing without amending,
                // both give the first one.
                if (!isEditing)
                {
                    dr[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
                }
                else if (isAmending)
                {
                    dr[StringTable.Get(1114638846)] = StringTable.Get(1115302977);
                }
                else
                {
                    dr[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
                }
                dr[StringTable.Get(1114769599)] = ValueConverter.ToText(dtDoVehAddl.Rows[i][StringTable.Get(1114769599)]);
                dr[StringTable.Get(1114682231)] = ValueConverter.ToText(dtDoVehAddl.Rows[i][StringTable.Get(1114682231)]);
                dr[StringTable.Get(1114698683)] = ValueConverter.ToInteger(dtDoVehAddl.Rows[i][StringTable.Get(1114698683)]);
                dr[StringTable.Get(1114663675)] = ValueConverter.ToText(dtDoVehAddl.Rows[i][StringTable.Get(1114663675)]);
                dr[StringTable.Get(1114645252)] = ValueConverter.ToText(dtDoVehAddl.Rows[i][StringTable.Get(1114645252)]);
                // The same stored quantity column fills both this column and the one set a few
                // lines below, so the two start equal on load.
                dr[StringTable.Get(1114698715)] = ValueConverter.ToDecimal(dtDoVehAddl.Rows[i][StringTable.Get(1114698715)]);
                dr[StringTable.Get(1115372148)] = ValueConverter.ToDecimal(dtDoVehAddl.Rows[i][StringTable.Get(1115372148)]);
                dr[StringTable.Get(1115434656)] = ValueConverter.ToDecimal(dtDoVehAddl.Rows[i][StringTable.Get(1115434656)]);
                dr[StringTable.Get(1115387144)] = ValueConverter.ToDecimal(dtDoVehAddl.Rows[i][StringTable.Get(1114698715)]);
                dr[StringTable.Get(1115372131)] = ValueConverter.ToDecimal(dtDoVehAddl.Rows[i][StringTable.Get(1114887408)]);
                dr[StringTable.Get(1114663655)] = ValueConverter.ToText(dtDoVehAddl.Rows[i][StringTable.Get(1114663655)]);
                dr[StringTable.Get(1114663786)] = ValueConverter.ToDecimal(dtDoVehAddl.Rows[i][StringTable.Get(1114663786)]);
                dr[StringTable.Get(1114760780)] = ValueConverter.ToDecimal(dtDoVehAddl.Rows[i][StringTable.Get(1114760780)]);
                dr[StringTable.Get(1114760946)] = ValueConverter.ToDecimal(dtDoVehAddl.Rows[i][StringTable.Get(1114760946)]);
                dr[StringTable.Get(1114760883)] = ValueConverter.ToDecimal(dtDoVehAddl.Rows[i][StringTable.Get(1114760883)]);
                dr[StringTable.Get(1114761076)] = ValueConverter.ToDecimal(dtDoVehAddl.Rows[i][StringTable.Get(1114761076)]);
                dr[StringTable.Get(1114637804)] = ValueConverter.ToDecimal(dtDoVehAddl.Rows[i][StringTable.Get(1114637804)]);
                dr[StringTable.Get(1114637804)] = ValueConverter.ToDecimal(dtDoVehAddl.Rows[i][StringTable.Get(1114637804)]);
                dr[StringTable.Get(1114760759)] = ValueConverter.ToDecimal(dtDoVehAddl.Rows[i][StringTable.Get(1114760759)]);
                dr[StringTable.Get(1115372050)] = ValueConverter.ToText(dtDoVehAddl.Rows[i][StringTable.Get(1115372050)]);
                dr[StringTable.Get(1115415788)] = ValueConverter.ToText(dtDoVehAddl.Rows[i][StringTable.Get(1115415788)]);
                dr[StringTable.Get(1114663320)] = ValueConverter.ToText(dtDoVehAddl.Rows[i][StringTable.Get(1114663320)]);
                dr[StringTable.Get(1114676363)] = ValueConverter.ToText(dtDoVehAddl.Rows[i][StringTable.Get(1114676363)]);
                dr[StringTable.Get(1114769580)] = ValueConverter.ToText(dtDoVehAddl.Rows[i][StringTable.Get(1114769580)]);
                // The net value is not read from storage. CalculationService.CalculateNet derives
                // it from the stored amount, the stored adjustment and the row's calculation mode
                // text.
                dr[StringTable.Get(1114833634)] = CalculationService.CalculateNet(ValueConverter.ToDecimal(dtDoVehAddl.Rows[i][StringTable.Get(1114637804)]), ValueConverter.ToDecimal(dtDoVehAddl.Rows[i][StringTable.Get(1114760759)]), ValueConverter.ToText(dtDoVehAddl.Rows[i][StringTable.Get(1114773093)]));
                dr[StringTable.Get(1114769751)] = ValueConverter.ToText(dtDoVehAddl.Rows[i][StringTable.Get(1114769751)]);
                dr[StringTable.Get(1114769789)] = ValueConverter.ToText(dtDoVehAddl.Rows[i][StringTable.Get(1114887198)]);
                dr[StringTable.Get(1114772287)] = ValueConverter.ToText(dtDoVehAddl.Rows[i][StringTable.Get(1114772287)]);
                dr[StringTable.Get(1115372093)] = ValueConverter.ToDecimal(dtDoVehAddl.Rows[i][StringTable.Get(1115372093)]);
                dr[StringTable.Get(1114887458)] = ValueConverter.ToDateValue(dtDoVehAddl.Rows[i][StringTable.Get(1114887458)]);
                dr[StringTable.Get(1114771203)] = ValueConverter.ToText(dtDoVehAddl.Rows[i][StringTable.Get(1114771203)]);
                // The row's calculation mode text is copied into a second column, next to its use
                // in the net calculation above.
                dr[StringTable.Get(1114887174)] = ValueConverter.ToText(dtDoVehAddl.Rows[i][StringTable.Get(1114773093)]);
                dr[StringTable.Get(1115372079)] = ValueConverter.ToDecimal(dtDoVehAddl.Rows[i][StringTable.Get(1114760759)]);
                dr[StringTable.Get(1115434836)] = ValueConverter.ToDecimal(dtDoVehAddl.Rows[i][StringTable.Get(1115434836)]);
                this.primaryTable.Rows.Add(dr);
                // lastRowNumber only ever rises here and is never reset in this method, so it ends
                // at the highest of its prior value and every dorw. BuildLineItems continues
                // numbering from it.
                if (dorw > lastRowNumber)
                {
                    lastRowNumber = dorw;
                }
            }
        }
        this.itemGrid.DataSource = this.primaryTable;
        // Totals are recalculated only after every row is added and the grid is bound.
        this.RecalculateTotals2();
        dtDoVehAddl = null;
    }
    /// <summary>
    /// Rebuilds entryRowsTable from the stored summary rows of doId. The table is filled but not
    /// bound to a grid in this method. A positive fetch result returns before BuildDetailTable
    /// runs.
    /// </summary>
    private void FillSummaryRows(string doId)
    {

        DataAccess.Query(StringTable.Get(1115377787));
        DataAccess.Query(StringTable.Get(1114698231), doId);
        DataTable dtDoVehAddlCaranYa = null;
        if (DataAccess.Query(StringTable.Get(1114678444), ref dtDoVehAddlCaranYa, true) > 0)
        {
            return;
        }
        this.BuildDetailTable();
        if (dtDoVehAddlCaranYa != null)
        {
            for (int i = 0; i < dtDoVehAddlCaranYa.Rows.Count; i++)
            {
                System.Data.DataRow dr = this.entryRowsTable.NewRow();

                dr[StringTable.Get(1114679833)] = ValueConverter.ToText(dtDoVehAddlCaranYa.Rows[i][StringTable.Get(1114679833)]);
                dr[StringTable.Get(1115393228)] = ValueConverter.ToText(dtDoVehAddlCaranYa.Rows[i][StringTable.Get(1115393228)]);
                // Every summary row gets the same fixed state marker that FillItemRows uses
                // outside amend mode, whatever the edit flags are.
                dr[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
                dr[StringTable.Get(1114663675)] = ValueConverter.ToText(dtDoVehAddlCaranYa.Rows[i][StringTable.Get(1114663675)]);
                dr[StringTable.Get(1115342924)] = ValueConverter.ToText(dtDoVehAddlCaranYa.Rows[i][StringTable.Get(1115342924)]);
                dr[StringTable.Get(1115378765)] = ValueConverter.ToText(dtDoVehAddlCaranYa.Rows[i][StringTable.Get(1115378765)]);
                dr[StringTable.Get(1114663786)] = ValueConverter.ToDecimal(dtDoVehAddlCaranYa.Rows[i][StringTable.Get(1114663786)]);
                this.entryRowsTable.Rows.Add(dr);
            }
        }
        dtDoVehAddlCaranYa = null;
    }
    /// <summary>
    /// Rebuilds lineTable from rows filtered by the text of paymentMethodEdit, not by doId. The
    /// editor must already hold the loaded value, which LoadDocument sets before calling this
    /// method.
    /// </summary>
    private void FillRelatedRows(string doId)
    {
        DataAccess.Query(StringTable.Get(1115377699));
        DataAccess.Query(StringTable.Get(1114958484), this.paymentMethodEdit.Text);
        DataTable dtVehBBN = null;
        if (DataAccess.Query(StringTable.Get(1114678444), ref dtVehBBN, true) > 0)
        {
            return;
        }
        // As in the other loaders, the table is rebuilt only after a successful fetch, and a null
        // result leaves it empty.
        this.BuildLineTable();
        if (dtVehBBN != null)
        {
            for (int i = 0; i < dtVehBBN.Rows.Count; i++)
            {
                System.Data.DataRow dr = this.lineTable.NewRow();
                dr[StringTable.Get(1114679833)] = ValueConverter.ToText(dtVehBBN.Rows[i][StringTable.Get(1114679833)]);
                // Related rows also get the fixed state marker used for loaded rows.
                dr[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
                dr[StringTable.Get(1114663675)] = ValueConverter.ToText(dtVehBBN.Rows[i][StringTable.Get(1114663675)]);
                dr[StringTable.Get(1115342924)] = ValueConverter.ToText(dtVehBBN.Rows[i][StringTable.Get(1115342924)]);
                dr[StringTable.Get(1114663786)] = ValueConverter.ToDecimal(dtVehBBN.Rows[i][StringTable.Get(1114663786)]);
                this.lineTable.Rows.Add(dr);
            }
        }
        dtVehBBN = null;
    }
    /// <summary>
    /// LoadSummaryFields refills the customer, contact, price and payment fields from a query
    /// filtered by both the document and userName. It then rebuilds the item rows as new lines.
    /// </summary>
    private void LoadSummaryFields(string doId)
    {
        // The query is filtered by both doId and userName, so two users can see different values
        // for the same document.
        DataAccess.Query(StringTable.Get(1115389713));
        DataAccess.Query(StringTable.Get(1114698231), doId);
        DataAccess.Query(StringTable.Get(1114667188), this.userName);
        DataTable dtDoVeh = null;
        if (DataAccess.Query(StringTable.Get(1114678444), ref dtDoVeh, true) > 0)
        {
            return;
        }
        // With no row, nothing on the form changes and BuildLineItems is not called, so the item
        // grid keeps its rows.
        if (dtDoVeh != null && dtDoVeh.Rows.Count > 0)
        {
            decimal totalValue;
            decimal reductionValue;
            this.customerEdit.EditValue = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1114698741)]);
            this.contactCode = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115386425)]);
            this.contactName = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115386409)]);
            this.contactAddress = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115386586)]);
            this.contactPhone = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115386571)]);
            this.warehouseLookup.EditValue = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115386425)]);
            this.accountTypeEdit.EditValue = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1114681173)]);
            this.extraAmountEdit.EditValue = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1114698528)]);
            this.paymentMethodEdit.EditValue = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115361941)]);
            this.noteMemo.EditValue = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1114686122)]);
            this.subtotalEdit.EditValue = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1114645807)]);
            this.ratePercentEdit.EditValue = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115417659)]);
            this.adjustmentAmount.EditValue = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1114760759)]);
            this.amountDue.EditValue = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115372470)]);
            // Same id-over-text rule for roundingKey as in LoadDocument, including lower-casing
            // the id.
            if (ValueConverter.ToNullableId(dtDoVeh.Rows[0][StringTable.Get(1115417916)]).HasValue)
            {
                string entryId = ValueConverter.ToId(dtDoVeh.Rows[0][StringTable.Get(1115417916)]).ToString();
                this.roundingKey = entryId.ToLower();
            }
            else
            {
                this.roundingKey = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115417890)]);
            }
            this.originalContactCode = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115386425)]);
            this.originalContactName = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115386409)]);
            this.originalContactAddress = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115386586)]);
            this.originalContactPhone = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115386571)]);
            this.rateEdit.EditValue = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115372422)]);
            this.discountAmount = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115386729)]);
            this.taxAmount = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115386727)]);
            this.feeAmount = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115386645)]);
            this.serviceAmount = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115386627)]);
            this.actionBox.EditValue = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1114887335)]);
            this.calcMode = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1114773093)]);
            this.discountPercent.EditValue = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115149258)]);
            // roundingValue is replaced only when this column holds non-empty text. Otherwise the
            // current value is kept.
            if (!string.IsNullOrEmpty(ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115417843)])))
            {
                this.roundingValue = ValueConverter.ToText(dtDoVeh.Rows[0][StringTable.Get(1115417843)]);
            }
            // The paid editor gets the stored total minus the stored reduction. A total of 500
            // with a reduction of 120 gives 380. Unlike LoadDocument, no carry-over is added, so
            // paidTotal and originalPaid both become 380.
            totalValue = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115346981)]);
            reductionValue = ValueConverter.ToDecimal(dtDoVeh.Rows[0][StringTable.Get(1115347157)]);
            this.paidAmount.EditValue = totalValue - reductionValue;
            this.paidTotal = System.Convert.ToDecimal(this.paidAmount.EditValue);
            this.originalPaid = this.paidTotal;
            // Totals are recalculated before the item rows are rebuilt, and BuildLineItems then
            // runs RecalculateTotals2 once its rows are added.
            this.RecalculateTotals();
            this.BuildLineItems(doId);
        }
    }
    /// <summary>
    /// Replaces primaryTable with rows built from the query for doId. Each row gets a generated id
    /// and the second state marker, and its amount is computed here rather than read. A positive
    /// fetch result returns before the existing table is replaced.
    /// </summary>
    private void BuildLineItems(string doId)
    {
        DataAccess.Query(StringTable.Get(1115436872));
        DataAccess.Query(StringTable.Get(1114698231), doId);
        DataRow dr;
        DataTable dtAdd = null;
        if (DataAccess.Query(StringTable.Get(1114678444), ref dtAdd, true) > 0)
        {
            return;
        }
        this.BuildPrimaryTable();
        if (dtAdd != null)
        {
            for (int i = 0; i < dtAdd.Rows.Count; i++)
            {
                string doRId = ValueConverter.ToText(dtAdd.Rows[i][StringTable.Get(1114663675)]);
                string description = ValueConverter.ToText(dtAdd.Rows[i][StringTable.Get(1114682231)]);
                string vestAccount = ValueConverter.ToText(dtAdd.Rows[i][StringTable.Get(1114679833)]);
                // lastRowNumber is incremented before use, so numbering continues after the
                // highest number FillItemRows recorded. After a highest stored row of 4, the first
                // generated row is 5.
                this.lastRowNumber++;
                decimal price = ValueConverter.ToDecimal(dtAdd.Rows[i][StringTable.Get(1114663786)]);
                decimal qty = ValueConverter.ToDecimal(dtAdd.Rows[i][StringTable.Get(1115374515)]);
                decimal pph = ValueConverter.ToDecimal(dtAdd.Rows[i][StringTable.Get(1114760780)]);
                // The generated id joins a StringTable separator, the userEdit text, the current
                // tick count and the row counter. The counter keeps ids distinct even when two
                // rows are built within the same tick.
                string vestAcc = StringTable.Get(1114678098) + this.userEdit.Text + StringTable.Get(1114678098) + System.DateTime.Now.Ticks.ToString() + StringTable.Get(1114678098) + this.lastRowNumber.ToString();
                dr = this.primaryTable.NewRow();
                dr[StringTable.Get(1114679833)] = vestAcc;
                dr[StringTable.Get(1114638846)] = StringTable.Get(1114642196);
                dr[StringTable.Get(1114769599)] = ValueConverter.ToText(dtAdd.Rows[i][StringTable.Get(1114769599)]);
                dr[StringTable.Get(1114682231)] = description;
                dr[StringTable.Get(1114698683)] = ValueConverter.ToInteger(dtAdd.Rows[i][StringTable.Get(1114698683)]);
                dr[StringTable.Get(1114663675)] = doRId;
                dr[StringTable.Get(1114645252)] = ValueConverter.ToText(dtAdd.Rows[i][StringTable.Get(1114645252)]);
                dr[StringTable.Get(1114698715)] = qty;
                // The fetched quantity is written to three quantity columns, and the column set
                // next is forced to 0 for every generated row.
                dr[StringTable.Get(1115372148)] = qty;
                dr[StringTable.Get(1115387144)] = qty;
                dr[StringTable.Get(1115434656)] = 0;
                dr[StringTable.Get(1114663655)] = ValueConverter.ToText(dtAdd.Rows[i][StringTable.Get(1114663655)]);
                dr[StringTable.Get(1114663786)] = price;
                dr[StringTable.Get(1114760780)] = pph;
                // All three of these columns start at 0 for generated rows, whatever the source
                // row holds.
                dr[StringTable.Get(1114760946)] = 0m;
                dr[StringTable.Get(1114760883)] = 0m;
                dr[StringTable.Get(1114761076)] = 0m;
                // The amount is price less pph percent of price, times qty, rounded to
                // AppSettings.DecimalPlaces. For price 200, pph 10 and qty 3: 200 - 20 = 180, and
                // 180 × 3 = 540.
                dr[StringTable.Get(1114637804)] = System.Math.Round(((price - (pph / 100) * price) * qty), AppSettings.DecimalPlaces);
                dr[StringTable.Get(1114760759)] = ValueConverter.ToDecimal(dtAdd.Rows[i][StringTable.Get(1114760759)]);
                // The source row's id is kept in this column, because the row's own id column now
                // holds the generated value.
                dr[StringTable.Get(1115372050)] = ValueConverter.ToText(dtAdd.Rows[i][StringTable.Get(1114679833)]);
                dr[StringTable.Get(1114676363)] = ValueConverter.ToText(dtAdd.Rows[i][StringTable.Get(1114676363)]);
                dr[StringTable.Get(1115415788)] = ValueConverter.ToText(dtAdd.Rows[i][StringTable.Get(1115415788)]);
                dr[StringTable.Get(1114663320)] = ValueConverter.ToText(dtAdd.Rows[i][StringTable.Get(1114663320)]);
                // The net is computed from the same rounded amount as above, so the two columns
                // stay consistent for each generated row.
                dr[StringTable.Get(1114833634)] = CalculationService.CalculateNet(System.Math.Round(((price - (pph / 100) * price) * qty), AppSettings.DecimalPlaces), ValueConverter.ToDecimal(dtAdd.Rows[i][StringTable.Get(1114760759)]), ValueConverter.ToText(dtAdd.Rows[i][StringTable.Get(1114773093)]));
                dr[StringTable.Get(1114769751)] = ValueConverter.ToText(dtAdd.Rows[i][StringTable.Get(1114769751)]);
                dr[StringTable.Get(1114769789)] = ValueConverter.ToText(dtAdd.Rows[i][StringTable.Get(1114887198)]);
                dr[StringTable.Get(1114772287)] = ValueConverter.ToText(dtAdd.Rows[i][StringTable.Get(1114772287)]);
                dr[StringTable.Get(1115372093)] = ValueConverter.ToDecimal(dtAdd.Rows[i][StringTable.Get(1115372093)]);
                dr[StringTable.Get(1114887458)] = ValueConverter.ToDateValue(dtAdd.Rows[i][StringTable.Get(1114887458)]);
                dr[StringTable.Get(1114771203)] = ValueConverter.ToText(dtAdd.Rows[i][StringTable.Get(1114771203)]);
                dr[StringTable.Get(1114887174)] = ValueConverter.ToText(dtAdd.Rows[i][StringTable.Get(1114773093)]);
                this.primaryTable.Rows.Add(dr);
            }
        }
        // The grid is rebound to the rebuilt table, and the totals recalculated, only after all
        // rows are added.
        this.itemGrid.DataSource = this.primaryTable;
        this.RecalculateTotals2();
        dtAdd = null;
    }
}
