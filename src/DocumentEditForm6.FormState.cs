/*
 * Resets, locks and lays out a document-entry form built on DevExpress editors and a grid, and
 * computes its discount, tax, fee and charge amounts. ResetForm first records history for the
 * current document number, then reloads account values through a new JournalWriter3, clears every
 * field and counter, rebuilds the form's tables, binds the grid to the primary table and styles
 * editors and columns. SetEditState applies a read-only flag, then lets license checks and the
 * user role override single controls, in an order where later steps win. ArrangeColumns switches
 * grid columns between the list tab layout and the summary page layout. RecalculateTotals loads
 * each rule's mode, base and percent flag through appDataService, and ComputeTotals turns them
 * into the four amounts using the amount editors and the grid rows.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Helpers;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using iResLib;
using MRG.Controls.UI;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Npgsql;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Management;
using System.Resources;
using System.Security.Cryptography;
using System.Windows.Forms;

public sealed partial class DocumentEditForm6 : XtraForm
{
    /// <summary>
    /// Returns the form to a blank document in a fixed order: history is saved for the outgoing
    /// documentNumber, detail data is cleared, account values are reloaded, fields are zeroed,
    /// lookups are refilled and tables rebuilt, and only then is the grid bound to primaryTable and
    /// styled. ClearForm sets the new document number after this returns, so the history call still
    /// sees the old one.
    /// </summary>
    private void ResetForm()
    {
        // On a reload (reloadRequested) this Apply call is skipped, so nothing is posted for the current
        // document.
        if (!this.reloadRequested)
        {
            this.appDataService.SaveHistory(this.documentNumber, this.preferredUomKey, false, string.Empty, string.Empty);
        }
        this.ClearDetails();
        // Each reset creates a new JournalWriter3 and reads every account and name field below
        // from it by a StringTable key, replacing whatever the previous document used.
        this.journalWriter = new JournalWriter3();
        this.cashAccount = this.journalWriter.FindIisValue(StringTable.Get(1114691216));
        this.bankAccount = this.journalWriter.FindIisValue(StringTable.Get(1114691307));
        this.receivableAccount = this.journalWriter.FindIisValue(StringTable.Get(1114691280));
        this.payableAccount = this.journalWriter.FindIisValue(StringTable.Get(1114691203));
        this.customerName = this.journalWriter.FindIisValue(StringTable.Get(1114691383));
        this.vendorName = this.journalWriter.FindIisValue(StringTable.Get(1114691269));
        // defaultVendorName keeps the value looked up here, so code that later changes vendorName
        // can still reach the value read at reset.
        this.defaultVendorName = this.vendorName;
        this.salesAccount = this.journalWriter.FindIisValue(StringTable.Get(1114691240));
        this.roundingValue = this.journalWriter.FindIisValue(StringTable.Get(1114690989));
        this.voucherAccount = this.journalWriter.FindIisValue(StringTable.Get(1114691448));
        this.costAccount = this.journalWriter.FindIisValue(StringTable.Get(1114691437));
        this.costCenterName = this.journalWriter.FindIisValue(StringTable.Get(1114691359));
        this.priorityTag = this.journalWriter.FindIisValue(StringTable.Get(1114691333));
        this.discountAccount = this.journalWriter.FindIisValue(StringTable.Get(1114691422));
        this.taxAccount = this.journalWriter.FindIisValue(StringTable.Get(1114691550));
        this.taxOffsetAccount = this.journalWriter.FindIisValue(StringTable.Get(1114688130));
        this.chargeAccount = this.journalWriter.FindIisValue(StringTable.Get(1114688362));
        this.depositAccount = this.journalWriter.FindIisValue(StringTable.Get(1114690070));
        this.advanceAccount = this.journalWriter.FindIisValue(StringTable.Get(1114690055));
        // primaryTitle and secondaryTitle are read through a new LookUpPopulator on each reset, in
        // the same way as the account values above.
        this.lookUpPopulator = new LookUpPopulator();
        this.primaryTitle = this.lookUpPopulator.GetTitle(StringTable.Get(1114650439));
        this.secondaryTitle = this.lookUpPopulator.GetTitle(StringTable.Get(1114680187));
        this.descriptionEdit.Text = string.Empty;
        this.userEdit.EditValue = AppSettings.DefaultBranch;
        // A read-only date cannot be changed by the user, so it takes
        // priceCalculator.GetServerDate instead of the local clock; an editable date starts at
        // local time. The read-only flag is whatever was last applied to the editor, for example
        // by SetEditState.
        if (!this.documentDate.Properties.ReadOnly)
        {
            this.documentDate.EditValue = DateTime.Now;
        }
        else
        {
            this.documentDate.EditValue = this.priceCalculator.GetServerDate();
        }
        this.currentLocation = string.Empty;
        this.referenceEdit.EditValue = string.Empty;
        this.codeEdit.EditValue = string.Empty;
        this.sourceLookup.EditValue = string.Empty;
        this.quickSearchEdit.EditValue = string.Empty;
        this.accountTypeEdit.Text = string.Empty;
        this.extraAmountEdit.EditValue = 0M;
        this.ratePercentEdit.EditValue = 0M;
        this.firstAmountEdit.EditValue = 0M;
        this.discountPercent.EditValue = 0M;
        this.adjustmentAmount.EditValue = 0M;
        this.rateAmountEdit.EditValue = 0M;
        this.shortageAmount.EditValue = 0M;
        this.paidAmount.EditValue = 0M;
        this.serviceChargeAmount.EditValue = 0M;
        this.noteMemo.Text = string.Empty;
        // The grid is unbound while the tables are rebuilt; it is bound again to primaryTable only
        // after BuildPrimaryTable has run further down.
        this.itemGrid.DataSource = null;
        this.customerEdit.EditValue = PermissionChecker.ChildSettings;
        this.subtotalEdit.EditValue = 0M;
        this.itemPicture.Image = null;
        this.infoLabel.Text = string.Empty;
        this.pendingAmount = 0M;
        // paymentType and lotNumber start from the same StringTable entry, which is also the first
        // PriceMode value tested when roundingKey is chosen.
        this.paymentType = StringTable.Get(1114669486);
        this.selectedCode = string.Empty;
        this.selectedRate = 0M;
        this.discountCode = string.Empty;
        this.taxCode = string.Empty;
        this.feeCode = string.Empty;
        this.chargeCode = string.Empty;
        this.discountAmount = 0M;
        this.taxAmount = 0M;
        this.feeAmount = 0M;
        this.chargeAmount = 0M;
        this.headerLoaded = false;
        this.partyCode = string.Empty;
        this.partyKind = StringTable.Get(1114680445);
        this.partyAddress = string.Empty;
        this.partyCity = string.Empty;
        this.partyPhone = string.Empty;
        this.partyGroup = string.Empty;
        this.salesmanCode = string.Empty;
        this.salesmanName = string.Empty;
        this.areaCode = string.Empty;
        this.selectedRowIndex = -1;
        this.itemPackNote = string.Empty;
        this.remarks = string.Empty;
        this.creditLimit = 0M;
        this.currentBalance = 0M;
        this.amountOutstanding = 0M;
        this.documentReference = string.Empty;
        this.referenceLocked = false;
        this.extraField3 = string.Empty;
        this.extraField4 = string.Empty;
        this.extraField5 = string.Empty;
        this.extraField6 = string.Empty;
        this.extraField7 = string.Empty;
        this.extraField8 = string.Empty;
        this.extraField1 = string.Empty;
        this.extraField2 = string.Empty;
        this.lotNumber = StringTable.Get(1114669486);
        this.downPayment = 0M;
        this.altQuantity = 0M;
        // isLocked, like the detail panel's visibility and the term days further down, comes from
        // AppSettings rather than being cleared.
        this.isLocked = AppSettings.DefaultLockState;
        this.notePrompt = string.Empty;
        this.noteEdit.EditValue = string.Empty;
        this.statusText = string.Empty;
        // statusText was just cleared, so the label shows only the StringTable prefix until
        // statusText is set and the label is rebuilt.
        this.statusLabel.Text = StringTable.Get(1115434854) + this.statusText;
        this.BuildDetailTable();
        this.openingBalance = 0M;
        this.closingBalance = 0M;
        this.carryOver = 0M;
        this.entrySequence = 0;
        ValueConverter.ShowStatus(UiHelper.EmptyText);
        this.appDataService.FillCodeCombo(this.accountTypeEdit);
        this.appDataService.SetupLookUpFiltered(this.sourceLookup, StringTable.Get(1114699693));
        this.appDataService.SetupLookUpFiltered(this.warehouseLookup, StringTable.Get(1114840329));
        // FillByMode fills the payment method editor for the current editMode and sets
        // paymentLookupReady as an out value; warehouseCode is read from this editor's text
        // further down, so it must be filled first.
        this.appDataService.FillByMode(this.paymentMethodEdit, this.editMode, out this.paymentLookupReady);
        this.appDataService.FillTypeCombo(this.actionBox);
        this.appDataService.FillStatusCombo(this.creditStatus);
        this.filterText = string.Empty;
        this.filterFrom = string.Empty;
        this.filterTo = string.Empty;
        this.filterCategory = string.Empty;
        this.filterStatus = string.Empty;
        this.filterRegion = string.Empty;
        // These Build calls, together with BuildDetailTable above, recreate the form's tables;
        // FillRelatedRows runs after them with a null source.
        this.BuildPrimaryTable();
        this.BuildHistoryTable();
        this.BuildLineTable();
        this.FillRelatedRows(null);
        this.warehouseCode = this.paymentMethodEdit.Text;
        // originalDate records the date only after the choice between local and server time above
        // has been made.
        this.originalDate = this.documentDate.DateTime;
        this.detailPanel.Visible = AppSettings.ShowExtraPanel;
        // DefaultTermDays is cast to decimal so the spin editor gets the same value type as the
        // other numeric editors.
        this.daysSpin.EditValue = (decimal) AppSettings.DefaultTermDays;
        // sourceLookup was emptied earlier and now takes AppSettings.DefaultLocation;
        // currentLocation and UpdateVendorFromCode both read it through ToString, so the editor
        // must hold a non-null value at this point or the call throws.
        this.sourceLookup.EditValue = AppSettings.DefaultLocation;
        this.currentLocation = this.sourceLookup.EditValue.ToString();
        this.UpdateVendorFromCode(this.sourceLookup.EditValue.ToString());
        this.amountDue.EditValue = 0M;
        this.changeDue.EditValue = 0M;
        this.depositAmount.EditValue = 0M;
        this.advanceAmount.EditValue = 0M;
        this.netAmount.EditValue = 0M;
        this.grandTotal = 0M;
        this.subTotal = 0M;
        this.discountTotal = 0M;
        this.taxTotal = 0M;
        this.debitAccount = string.Empty;
        this.creditAccount = string.Empty;
        this.debitNote = string.Empty;
        this.creditNote = string.Empty;
        this.journalMemo = string.Empty;
        this.journalReference = string.Empty;
        this.originalAmount = 0M;
        this.originalPaid = 0M;
        // Each editor and grid column gets a format helper from ValueConverter that matches the
        // kind of value it holds, once the values above have been zeroed.
        ValueConverter.StyleAmount(this.amountDue, true);
        ValueConverter.StyleAmount(this.depositAmount, true);
        ValueConverter.StyleAmount(this.advanceAmount, true);
        ValueConverter.StyleAmount(this.changeDue, true);
        ValueConverter.StyleInteger(this.extraAmountEdit);
        ValueConverter.StyleQuantity(this.ratePercentEdit);
        ValueConverter.StyleAmount(this.firstAmountEdit, true);
        ValueConverter.StylePercent(this.discountPercent);
        ValueConverter.StyleAmount(this.adjustmentAmount, true);
        ValueConverter.StyleAmount(this.subtotalEdit, true);
        ValueConverter.StyleAmount(this.rateAmountEdit, true);
        ValueConverter.StyleQuantity(this.netAmount, true);
        ValueConverter.StyleAmount(this.paidAmount, true);
        ValueConverter.StyleAmount(this.serviceChargeAmount, false);
        ValueConverter.StyleQuantity(this.qtyRepository);
        ValueConverter.StyleQuantity(this.batchRepository);
        ValueConverter.StylePercent(this.discountRepository);
        ValueConverter.StyleQuantity(this.rateEditor);
        ValueConverter.StylePrice(this.priceRepository);
        ValueConverter.StylePrice(this.lotRepository);
        ValueConverter.StylePrice(this.serialRepository);
        ValueConverter.StylePrice(this.uomRepository);
        ValueConverter.StyleInteger(this.noteRepository);
        ValueConverter.StyleDecimal(this.qtyColumn);
        ValueConverter.StyleDecimal(this.batchColumn);
        ValueConverter.StyleDecimal(this.versionColumn);
        ValueConverter.StyleDecimal(this.costColumn);
        ValueConverter.StylePrice(this.priceColumn);
        ValueConverter.StylePercent(this.discountColumn);
        ValueConverter.StylePercent(this.extraQtyColumn);
        ValueConverter.StylePercent(this.lotColumn);
        ValueConverter.StylePercent(this.serialColumn);
        ValueConverter.StylePrice(this.amountColumn);
        ValueConverter.StyleInteger(this.extraColumn);
        // The date editor is styled with StyleQuantity for a new document and with StyleAmount
        // otherwise, so its format depends on editMode at reset time.
        if (this.editMode == ValueConverter.EditMode.New)
        {
            ValueConverter.StyleQuantity(this.documentDate);
        }
        else
        {
            ValueConverter.StyleAmount(this.documentDate);
        }
        ValueConverter.StyleQuantity(this.valueDate);
        this.codeColumn.OptionsColumn.AllowEdit = true;
        // Binding happens only here, after BuildPrimaryTable, so ComputeTotals and any other code
        // that casts the grid source sees the rebuilt table.
        this.itemGrid.DataSource = this.primaryTable;
        this.roundingKey = AppSettings.RoundingMode.ToString();
        // roundingKey ends as one of three StringTable values chosen by AppSettings.PriceMode: the
        // first two tests match specific modes and every other mode falls to the last branch.
        if (AppSettings.PriceMode.Equals(StringTable.Get(1114669486)))
        {
            this.roundingKey = StringTable.Get(1114675993);
        }
        else if (AppSettings.PriceMode.Equals(StringTable.Get(1114680445)))
        {
            this.roundingKey = StringTable.Get(1114679524);
        }
        else
        {
            this.roundingKey = StringTable.Get(1114679528);
        }
        this.hasNewRows = false;
        this.extraColumn.Visible = AppSettings.ShowExtraColumn;
        // The optional column settings are applied only while the list tab is showing; on other
        // tabs those columns keep their current visibility until ArrangeColumns runs for the list
        // tab.
        if (this.detailTabs.SelectedTabPage == this.listTab)
        {
            this.stockColumn.Visible = AppSettings.ShowOptionalColumn1;
            this.approvedColumn.Visible = AppSettings.ShowOptionalColumn2;
            this.batchColumn.Visible = AppSettings.ShowOptionalColumn3;
            this.costColumn.Visible = AppSettings.ShowOptionalColumn4;
            this.dueColumn.Visible = AppSettings.ShowDimensionColumns;
            this.effectiveColumn.Visible = AppSettings.ShowDimensionColumns;
        }
        // OnActionChanged is called with a null sender and null args, so it has to accept them;
        // unlike in ArrangeColumns, skipNextRefresh is not set before this call.
        this.OnActionChanged(null, null);
        // The note, credit status and quick search controls start hidden on every reset, whatever
        // state the previous document left them in.
        this.noteEdit.Visible = false;
        this.noteLabel.Visible = false;
        this.noteButton.Visible = false;
        this.creditStatus.Visible = false;
        this.cancelNoteButton.Visible = false;
        this.quickSearchEdit.Visible = false;
    }

    /// <summary>
    /// Applies a read-only flag across header editors, buttons, grid columns and panels, then lets
    /// license checks and the user role override parts of it. Later steps overwrite earlier ones,
    /// so order matters: paste, import and copy are first set from readOnly, then set again by the
    /// export check, then possibly disabled by role, and import can finally be turned back on by
    /// the last check.
    /// </summary>
    private void SetEditState(bool readOnly)
    {
        // When this check reports a restriction, the description is forced read-only whatever
        // readOnly says; the date below uses the same key with the Date access level.
        if (this.licenseChecker.IsRestricted(StringTable.Get(1115425490), PermissionChecker.AccessLevel.Number, true))
        {
            this.descriptionEdit.Properties.ReadOnly = true;
        }
        else
        {
            this.descriptionEdit.Properties.ReadOnly = readOnly;
        }
        if (this.licenseChecker.IsRestricted(StringTable.Get(1115425490), PermissionChecker.AccessLevel.Date, true))
        {
            this.documentDate.Properties.ReadOnly = true;
        }
        else
        {
            this.documentDate.Properties.ReadOnly = readOnly;
        }
        // The reference and code editors, discountPercent and changeDue are read-only in every
        // state.
        this.referenceEdit.Properties.ReadOnly = true;
        this.codeEdit.Properties.ReadOnly = true;
        this.sourceLookup.Properties.ReadOnly = readOnly;
        this.quickSearchEdit.Properties.ReadOnly = readOnly;
        this.warehouseLookup.Properties.ReadOnly = readOnly;
        this.accountTypeEdit.Properties.ReadOnly = readOnly;
        this.extraAmountEdit.Properties.ReadOnly = readOnly;
        this.paymentMethodEdit.Properties.ReadOnly = readOnly;
        this.subtotalEdit.Properties.ReadOnly = readOnly;
        // The readOnly values set here for ratePercentEdit and firstAmountEdit are replaced
        // further down, where both start read-only and disabled and only the first license check
        // reopens them.
        this.ratePercentEdit.Properties.ReadOnly = readOnly;
        this.firstAmountEdit.Properties.ReadOnly = readOnly;
        this.discountPercent.Properties.ReadOnly = true;
        this.adjustmentAmount.Properties.ReadOnly = readOnly;
        this.amountDue.Properties.ReadOnly = readOnly;
        this.rateAmountEdit.Properties.ReadOnly = readOnly;
        this.noteMemo.Properties.ReadOnly = readOnly;
        this.actionBox.Properties.ReadOnly = readOnly;
        this.depositAmount.Properties.ReadOnly = readOnly;
        this.advanceAmount.Properties.ReadOnly = readOnly;
        this.changeDue.Properties.ReadOnly = true;
        this.valueDate.Properties.ReadOnly = readOnly;
        this.daysSpin.Properties.ReadOnly = readOnly;
        this.ownerEdit.Properties.ReadOnly = readOnly;
        this.pickDateButton.Enabled = !readOnly;
        this.printButton.Enabled = !readOnly;
        this.loadButton.Enabled = !readOnly;
        this.closeButton.Enabled = !readOnly;
        this.importButton.Enabled = !readOnly;
        this.copyButton.Enabled = !readOnly;
        this.pasteButton.Enabled = !readOnly;
        this.addLookupButton.Enabled = !readOnly;
        this.placeholderButton.Enabled = !readOnly;
        this.warehouseLookup.Enabled = !readOnly;
        // When this check returns true, the file-handling and export buttons are disabled even on
        // an editable document; otherwise they follow readOnly. Either way this replaces the
        // values set for paste, import and copy just above.
        if (this.licenseChecker.IsRestricted(StringTable.Get(1115366410), PermissionChecker.AccessLevel.Default, false))
        {
            this.pasteButton.Enabled = false;
            this.importButton.Enabled = false;
            this.copyButton.Enabled = false;
            this.viewButton.Enabled = false;
            this.exportButton.Enabled = false;
            this.exportPdfButton.Enabled = false;
            this.emailButton.Enabled = false;
            this.scanButton.Enabled = false;
        }
        else
        {
            this.pasteButton.Enabled = !readOnly;
            this.importButton.Enabled = !readOnly;
            this.copyButton.Enabled = !readOnly;
            this.viewButton.Enabled = !readOnly;
            this.exportButton.Enabled = !readOnly;
            this.exportPdfButton.Enabled = !readOnly;
            this.emailButton.Enabled = !readOnly;
            this.scanButton.Enabled = !readOnly;
        }
        // The rate-related columns and the two header editors start locked, and permissionFlags
        // starts from a fixed StringTable value. Each license check below that returns true
        // unlocks its own set and appends its own suffix, so permissionFlags records which checks
        // passed; with both true it reads base, then first suffix, then second suffix.
        this.priceColumn.OptionsColumn.ReadOnly = true;
        this.discountColumn.OptionsColumn.ReadOnly = true;
        this.extraQtyColumn.OptionsColumn.ReadOnly = true;
        this.lotColumn.OptionsColumn.ReadOnly = true;
        this.serialColumn.OptionsColumn.ReadOnly = true;
        this.ratePercentEdit.Properties.ReadOnly = true;
        this.firstAmountEdit.Properties.ReadOnly = true;
        this.ratePercentEdit.Enabled = false;
        this.firstAmountEdit.Enabled = false;
        this.permissionFlags = StringTable.Get(1114669486);
        if (this.licenseChecker.IsRestricted(StringTable.Get(1115387382), PermissionChecker.AccessLevel.Default, false))
        {
            this.discountColumn.OptionsColumn.ReadOnly = false;
            this.extraQtyColumn.OptionsColumn.ReadOnly = false;
            this.lotColumn.OptionsColumn.ReadOnly = false;
            this.serialColumn.OptionsColumn.ReadOnly = false;
            this.ratePercentEdit.Properties.ReadOnly = false;
            this.firstAmountEdit.Properties.ReadOnly = false;
            this.ratePercentEdit.Enabled = true;
            this.firstAmountEdit.Enabled = true;
            this.permissionFlags = this.permissionFlags + StringTable.Get(1114680445);
        }
        if (this.licenseChecker.IsRestricted(StringTable.Get(1115387290), PermissionChecker.AccessLevel.Default, false))
        {
            this.priceColumn.OptionsColumn.ReadOnly = false;
            this.permissionFlags = this.permissionFlags + StringTable.Get(1114674242);
        }
        // Role rules come after the license checks and win over them: a Cashier loses
        // advanceAmount and export, while a Clerk or Viewer keeps only the view button among the
        // file buttons, with the rest disabled and hidden.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Cashier)
        {
            this.advanceAmount.Enabled = false;
            this.exportButton.Enabled = false;
            this.exportButton.Visible = false;
        }
        else if ((AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Clerk) || (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Viewer))
        {
            this.advanceAmount.Enabled = false;
            this.pasteButton.Enabled = false;
            this.importButton.Enabled = false;
            this.copyButton.Enabled = false;
            this.viewButton.Enabled = true;
            this.exportButton.Enabled = false;
            this.exportPdfButton.Enabled = false;
            this.emailButton.Enabled = false;
            this.scanButton.Enabled = false;
            this.pasteButton.Visible = false;
            this.importButton.Visible = false;
            this.copyButton.Visible = false;
            this.viewButton.Visible = true;
            this.exportButton.Visible = false;
            this.exportPdfButton.Visible = false;
            this.emailButton.Visible = false;
            this.scanButton.Visible = false;
        }
        // This last check can turn importButton back on even for a Clerk or Viewer, whose button
        // stays hidden, and it takes warehouseLookup and closeButton out of use.
        if (this.licenseChecker.IsRestricted(StringTable.Get(1115434775), PermissionChecker.AccessLevel.Default, false))
        {
            this.importButton.Enabled = true;
            this.warehouseLookup.Enabled = false;
            this.closeButton.Enabled = false;
        }
        // The toolbar panel and the grid follow readOnly alone, after all the checks above have
        // run.
        this.toolbarPanel.Enabled = !readOnly;
        this.itemGrid.Enabled = !readOnly;
        // UpdateSummaryVisibility runs last, so scanButton visibility ends up following
        // ShowServiceCharge, even for roles that hid it above.
        this.UpdateSummaryVisibility();
    }

    /// <summary>
    /// Shows or hides the rate label, the service charge editor and the scan button together, from
    /// the single ShowServiceCharge setting.
    /// </summary>
    private void UpdateSummaryVisibility()
    {
        if (AppSettings.ShowServiceCharge)
        {
            this.rateLabel.Visible = true;
            this.serviceChargeAmount.Visible = true;
            this.scanButton.Visible = true;
        }
        else
        {
            this.rateLabel.Visible = false;
            this.serviceChargeAmount.Visible = false;
            this.scanButton.Visible = false;
        }
    }

    /// <summary>
    /// Shows the due-date controls only while part of the amount due is still not covered by
    /// payment and prepayment. Only the due amount is rounded, to AmountDecimals places. With 2
    /// decimals, due 100.004 becomes 100.00; paid 60, deposit 20 and advance 10 leave 10, so the
    /// controls show; with advance 20 the remainder is 0, which is not above zero, so they hide.
    /// </summary>
    private void UpdateBalanceWarning()
    {
        decimal prepaid = 0M;
        decimal paid = 0M;
        decimal due = Math.Round(Convert.ToDecimal(this.amountDue.EditValue), AppSettings.AmountDecimals);
        prepaid = Convert.ToDecimal(this.depositAmount.EditValue) + Convert.ToDecimal(this.advanceAmount.EditValue);
        paid = Convert.ToDecimal(this.paidAmount.EditValue);
        if (((due - paid) - prepaid) > 0M)
        {
            this.dueDateLabel.Visible = true;
            this.valueDate.Visible = true;
            this.daysSpin.Visible = true;
        }
        else
        {
            this.dueDateLabel.Visible = false;
            this.valueDate.Visible = false;
            this.daysSpin.Visible = false;
        }
    }

    /// <summary>
    /// For each of five grid columns, its AppSettings flag forces focus on; when the flag is off,
    /// the column follows allowFocus. So passing false removes focus only from columns whose flag
    /// is off.
    /// </summary>
    private void SetColumnFocus(bool allowFocus)
    {
        if (AppSettings.FocusUnitQuantityColumn)
        {
            this.versionColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.versionColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.FocusUnitColumn)
        {
            this.unitColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.unitColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.FocusPriceColumn)
        {
            this.priceColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.priceColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.FocusDiscountColumn)
        {
            this.discountColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.discountColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.FocusExtraColumn)
        {
            this.extraColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.extraColumn.OptionsColumn.AllowFocus = allowFocus;
        }
    }

    /// <summary>
    /// Lays out grid columns for the selected tab: the list tab shows quantity, price and amount
    /// columns plus optional ones from AppSettings, while the summary page shows the three
    /// alternate columns and hides the pricing ones. Any other tab leaves the columns as they are.
    /// </summary>
    private void ArrangeColumns()
    {
        if (this.detailTabs.SelectedTabPage == this.listTab)
        {
            // index is advanced after each optional column even when that column is hidden, so
            // later columns get fixed positions whatever is shown. Line number, code and
            // description take 0 to 2, the four optional slots 3 to 6, quantity 7, then unit
            // quantity, unit, price and discount up to amount at 12, and the two dimension columns
            // 13 and 14.
            int index = 0;
            this.qtyColumn.Visible = true;
            this.versionColumn.Visible = true;
            this.priceColumn.Visible = true;
            this.unitColumn.Visible = true;
            this.amountColumn.Visible = true;
            // extraColumn is always shown on the list tab here, while ResetForm sets it from
            // ShowExtraColumn.
            this.extraColumn.Visible = true;
            this.extraQtyColumn.Visible = false;
            this.lotColumn.Visible = false;
            this.serialColumn.Visible = false;
            this.stockColumn.Visible = AppSettings.ShowOptionalColumn1;
            this.approvedColumn.Visible = AppSettings.ShowOptionalColumn2;
            this.batchColumn.Visible = AppSettings.ShowOptionalColumn3;
            this.costColumn.Visible = AppSettings.ShowOptionalColumn4;
            this.dueColumn.Visible = AppSettings.ShowDimensionColumns;
            this.effectiveColumn.Visible = AppSettings.ShowDimensionColumns;
            this.codeColumn.OptionsColumn.AllowEdit = true;
            this.lineNumberColumn.VisibleIndex = index;
            index++;
            this.codeColumn.VisibleIndex = index;
            index++;
            this.descriptionColumn.VisibleIndex = index;
            index++;
            if (!AppSettings.ShowOptionalColumn1)
            {
                this.stockColumn.VisibleIndex = -1;
            }
            else
            {
                this.stockColumn.VisibleIndex = index;
            }
            index++;
            if (!AppSettings.ShowOptionalColumn2)
            {
                this.approvedColumn.VisibleIndex = -1;
            }
            else
            {
                this.approvedColumn.VisibleIndex = index;
            }
            index++;
            if (!AppSettings.ShowOptionalColumn3)
            {
                this.batchColumn.VisibleIndex = -1;
            }
            else
            {
                this.batchColumn.VisibleIndex = index;
            }
            index++;
            if (!AppSettings.ShowOptionalColumn4)
            {
                this.costColumn.VisibleIndex = -1;
            }
            else
            {
                this.costColumn.VisibleIndex = index;
            }
            index++;
            this.qtyColumn.VisibleIndex = index;
            index++;
            this.versionColumn.VisibleIndex = index;
            index++;
            this.unitColumn.VisibleIndex = index;
            index++;
            this.priceColumn.VisibleIndex = index;
            index++;
            this.discountColumn.VisibleIndex = index;
            index++;
            this.amountColumn.VisibleIndex = index;
            index++;
            // The three alternate columns are taken out of the list layout; a VisibleIndex of -1
            // hides a DevExpress grid column.
            this.extraQtyColumn.VisibleIndex = -1;
            this.lotColumn.VisibleIndex = -1;
            this.serialColumn.VisibleIndex = -1;
            if (!AppSettings.ShowDimensionColumns)
            {
                this.dueColumn.VisibleIndex = -1;
                this.effectiveColumn.VisibleIndex = -1;
            }
            else
            {
                this.dueColumn.VisibleIndex = index;
                index++;
                this.effectiveColumn.VisibleIndex = index;
                index++;
            }
            // skipNextRefresh is set just before OnActionChanged here; ResetForm calls the same
            // handler without setting it.
            this.skipNextRefresh = true;
            this.OnActionChanged(null, null);
        }
        else if (this.detailTabs.SelectedTabPage == this.summaryPage)
        {
            this.qtyColumn.Visible = false;
            this.versionColumn.Visible = false;
            this.priceColumn.Visible = false;
            this.unitColumn.Visible = false;
            this.amountColumn.Visible = false;
            this.extraColumn.Visible = false;
            this.extraQtyColumn.Visible = true;
            this.lotColumn.Visible = true;
            this.serialColumn.Visible = true;
            this.stockColumn.Visible = false;
            this.approvedColumn.Visible = false;
            this.batchColumn.Visible = false;
            this.costColumn.Visible = false;
            // On the summary page the code cannot be edited and the positions are fixed at 0 to 6,
            // with discountColumn shown in both layouts.
            this.codeColumn.OptionsColumn.AllowEdit = false;
            this.lineNumberColumn.VisibleIndex = 0;
            this.codeColumn.VisibleIndex = 1;
            this.descriptionColumn.VisibleIndex = 2;
            this.discountColumn.VisibleIndex = 3;
            this.extraQtyColumn.VisibleIndex = 4;
            this.lotColumn.VisibleIndex = 5;
            this.serialColumn.VisibleIndex = 6;
            // On this page the dimension columns are hidden through Visible rather than through
            // VisibleIndex.
            this.dueColumn.Visible = false;
            this.effectiveColumn.Visible = false;
            this.qtyColumn.VisibleIndex = -1;
            this.versionColumn.VisibleIndex = -1;
            this.unitColumn.VisibleIndex = -1;
            this.priceColumn.VisibleIndex = -1;
            this.amountColumn.VisibleIndex = -1;
        }
    }

    /// <summary>
    /// Moves the form from View to Edit and reapplies control states through ApplyModeToControls;
    /// any other mode is left unchanged.
    /// </summary>
    private void HandleStateReset()
    {
        if (this.editMode == ValueConverter.EditMode.View)
        {
            this.editMode = ValueConverter.EditMode.Edit;
            this.ApplyModeToControls();
        }
    }

    /// <summary>
    /// Asks every open form with the matching name to reload its list, unless isEditing is
    /// set. Such a form must be a ChildForm, or the cast throws.
    /// </summary>
    private void RefreshOpenForms()
    {
        if (!this.isEditing)
        {
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                Form form = Application.OpenForms[i];
                // string.Equals here is ordinal and case-sensitive, so only a form whose Name
                // matches the StringTable value exactly is refreshed.
                if (form.Name.Equals(StringTable.Get(1115434814)))
                {
                    ((ChildForm) form).RefreshList();
                }
            }
        }
    }

    /// <summary>
    /// Takes the text from userCacheStore.ReadValue and keeps documentNumber equal to it, the same
    /// pairing ClearForm uses.
    /// </summary>
    private void SetGeneratedText()
    {
        this.descriptionEdit.Text = this.userCacheStore.ReadValue();
        this.documentNumber = this.descriptionEdit.Text;
    }

    /// <summary>
    /// Resets first, so ResetForm saves history under the previous documentNumber; only then is a
    /// fixed StringTable value put in the description and in documentNumber.
    /// </summary>
    private void ClearForm()
    {
        this.ResetForm();
        this.descriptionEdit.Text = StringTable.Get(1114699045);
        this.documentNumber = this.descriptionEdit.Text;
    }

    /// <summary>
    /// Loads the mode, base and percent flag for the current discount, tax, fee and charge codes
    /// through appDataService into twelve ref fields, then computes the amounts from them.
    /// ComputeTotals on its own reuses whatever was loaded last, so this is the call to make after
    /// any of the four codes changes.
    /// </summary>
    private void RecalculateTotals()
    {
        this.appDataService.LoadAmountsByType(this.discountCode, this.taxCode, this.feeCode, this.chargeCode, 
            ref this.discountBase, ref this.taxBase, ref this.feeBase, ref this.chargeBase, 
            ref this.discountMode, ref this.taxMode, ref this.feeMode, ref this.chargeMode, 
            ref this.discountIsPercent, ref this.taxIsPercent, ref this.feeIsPercent, ref this.chargeIsPercent);
        this.ComputeTotals();
    }

    /// <summary>
    /// Works out discount, tax, fee and charge amounts from the mode, base and percent flag of each
    /// rule. Each of the four amounts follows the same mode rules on its own. Modes 0 and 5 keep
    /// whatever amount the field already holds. Mode 2 works from the amount due. Mode 4 works from
    /// the gross amount less the discount value. Mode 1 sums a rate over the item rows, and mode 3
    /// sums LookupRate over the item rows. Any other mode leaves the amount at zero.
    /// </summary>
    private void ComputeTotals()
    {
        // Amounts in modes 0 and 5 are not reset here and keep the value they held before this
        // call; every other mode starts again from zero before it is set or summed below.
        if ((this.discountMode != 0) && (this.discountMode != 5))
        {
            this.discountAmount = 0M;
        }
        if ((this.taxMode != 0) && (this.taxMode != 5))
        {
            this.taxAmount = 0M;
        }
        if ((this.feeMode != 0) && (this.feeMode != 5))
        {
            this.feeAmount = 0M;
        }
        if ((this.chargeMode != 0) && (this.chargeMode != 5))
        {
            this.chargeAmount = 0M;
        }
        // The grid source is cast to DataTable; a null source gives null and is handled below,
        // while any other non-DataTable source makes the cast throw.
        DataTable table = (DataTable) this.itemGrid.DataSource;
        // In mode 2, discountBase 10 with percent flag 1 and amountDue 250 gives 0.10 × 250 = 25;
        // any other flag uses the base itself as a flat amount.
        if (this.discountMode == 2)
        {
            if (this.discountIsPercent == 1)
            {
                this.discountAmount = (this.discountBase / 100M) * Convert.ToDecimal(this.amountDue.EditValue);
            }
            else
            {
                this.discountAmount = this.discountBase;
            }
        }
        if (this.taxMode == 2)
        {
            if (this.taxIsPercent == 1)
            {
                this.taxAmount = (this.taxBase / 100M) * Convert.ToDecimal(this.amountDue.EditValue);
            }
            else
            {
                this.taxAmount = this.taxBase;
            }
        }
        if (this.feeMode == 2)
        {
            if (this.feeIsPercent == 1)
            {
                this.feeAmount = (this.feeBase / 100M) * Convert.ToDecimal(this.amountDue.EditValue);
            }
            else
            {
                this.feeAmount = this.feeBase;
            }
        }
        if (this.chargeMode == 2)
        {
            if (this.chargeIsPercent == 1)
            {
                this.chargeAmount = (this.chargeBase / 100M) * Convert.ToDecimal(this.amountDue.EditValue);
            }
            else
            {
                this.chargeAmount = this.chargeBase;
            }
        }
        // Mode 4 works on subtotalEdit minus firstAmountEdit: base 8 with flag 1, subtotal 500 and
        // first amount 50 gives 0.08 × 450 = 36; any other flag gives the base itself.
        if (this.discountMode == 4)
        {
            if (this.discountIsPercent == 1)
            {
                this.discountAmount = (this.discountBase / 100M) * (Convert.ToDecimal(this.subtotalEdit.EditValue) - Convert.ToDecimal(this.firstAmountEdit.EditValue));
            }
            else
            {
                this.discountAmount = this.discountBase;
            }
        }
        if (this.taxMode == 4)
        {
            if (this.taxIsPercent == 1)
            {
                this.taxAmount = (this.taxBase / 100M) * (Convert.ToDecimal(this.subtotalEdit.EditValue) - Convert.ToDecimal(this.firstAmountEdit.EditValue));
            }
            else
            {
                this.taxAmount = this.taxBase;
            }
        }
        if (this.feeMode == 4)
        {
            if (this.feeIsPercent == 1)
            {
                this.feeAmount = (this.feeBase / 100M) * (Convert.ToDecimal(this.subtotalEdit.EditValue) - Convert.ToDecimal(this.firstAmountEdit.EditValue));
            }
            else
            {
                this.feeAmount = this.feeBase;
            }
        }
        if (this.chargeMode == 4)
        {
            if (this.chargeIsPercent == 1)
            {
                this.chargeAmount = (this.chargeBase / 100M) * (Convert.ToDecimal(this.subtotalEdit.EditValue) - Convert.ToDecimal(this.firstAmountEdit.EditValue));
            }
            else
            {
                this.chargeAmount = this.chargeBase;
            }
        }
        // Without a grid table the method ends here, so amounts from modes 2 and 4 stand and the
        // empty-code zeroing below is skipped.
        if (table == null)
        {
            return;
        }
        foreach (DataRow row in table.Rows)
        {
            // Mode 1 adds up per row: flag 1 adds base percent of one column, flag 2 adds base
            // times another column, and any other flag adds nothing. Example: discountBase 5 with
            // flag 1 and two rows holding 200 and 100 gives 10 + 5 = 15.
            if (this.discountMode == 1)
            {
                if (this.discountIsPercent == 1)
                {
                    this.discountAmount += (this.discountBase / 100M) * ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]);
                }
                else if (this.discountIsPercent == 2)
                {
                    this.discountAmount += this.discountBase * ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
                }
            }
            if (this.taxMode == 1)
            {
                if (this.taxIsPercent == 1)
                {
                    this.taxAmount += (this.taxBase / 100M) * ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]);
                }
                else if (this.taxIsPercent == 2)
                {
                    this.taxAmount += this.taxBase * ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
                }
            }
            if (this.feeMode == 1)
            {
                if (this.feeIsPercent == 1)
                {
                    this.feeAmount += (this.feeBase / 100M) * ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]);
                }
                else if (this.feeIsPercent == 2)
                {
                    this.feeAmount += this.feeBase * ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
                }
            }
            if (this.chargeMode == 1)
            {
                if (this.chargeIsPercent == 1)
                {
                    this.chargeAmount += (this.chargeBase / 100M) * ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]);
                }
                else if (this.chargeIsPercent == 2)
                {
                    this.chargeAmount += this.chargeBase * ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
                }
            }
            // Mode 3 hands each row's two text keys and one amount to LookupRate and adds
            // up the results, whatever the percent flag is.
            if (this.discountMode == 3)
            {
                this.discountAmount += this.LookupRate(ValueConverter.ToText(row[StringTable.Get(1114663214)]), ValueConverter.ToText(row[StringTable.Get(1114663403)]), ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]));
            }
            if (this.taxMode == 3)
            {
                this.taxAmount += this.LookupRate(ValueConverter.ToText(row[StringTable.Get(1114663214)]), ValueConverter.ToText(row[StringTable.Get(1114663403)]), ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]));
            }
            if (this.feeMode == 3)
            {
                this.feeAmount += this.LookupRate(ValueConverter.ToText(row[StringTable.Get(1114663214)]), ValueConverter.ToText(row[StringTable.Get(1114663403)]), ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]));
            }
            if (this.chargeMode == 3)
            {
                this.chargeAmount += this.LookupRate(ValueConverter.ToText(row[StringTable.Get(1114663214)]), ValueConverter.ToText(row[StringTable.Get(1114663403)]), ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]));
            }
        }
        // A rule with an empty code is zeroed whatever its mode, including modes 0 and 5, which
        // kept their earlier amount above.
        if (this.discountCode == string.Empty)
        {
            this.discountAmount = 0M;
        }
        if (this.taxCode == string.Empty)
        {
            this.taxAmount = 0M;
        }
        if (this.feeCode == string.Empty)
        {
            this.feeAmount = 0M;
        }
        if (this.chargeCode == string.Empty)
        {
            this.chargeAmount = 0M;
        }
    }
}
