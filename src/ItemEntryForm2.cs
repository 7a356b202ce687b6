/*
 * Edits the item lines of one document in three grids, each grid holding one line type, against
 * tables that the caller shares with other code. The constructor moves the document's rows out of
 * the shared item table into a working table and an untouched original per type. It also copies
 * the whole detail and extra tables into original and working copies and then empties the shared
 * ones. Grid events look up items, fill new rows, reprice on unit changes, recompute line amounts
 * and the total, and open a detail dialog for lines of one kind. On closing, a confirmed close
 * that passes the detail count check imports the working rows back, and any other close imports
 * the originals, so the shared tables regain a full set of rows either way.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Drawing.Printing;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.ViewInfo;

using MRG.Controls.UI;



public sealed class ItemEntryForm2 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Rate handed to GetItemPrice when a unit changes in the second or third grid; the first
    /// grid's repricing does not use it.
    /// </summary>
    private decimal rateValue = decimal.Zero;
    /// <summary>
    /// Set from the constructor's last argument before ConfigureGrids runs, because ConfigureGrids
    /// reads it to lock all three grids and the action buttons.
    /// </summary>
    private bool readOnlyMode = false;
    /// <summary>
    /// Cached copies of the balance and total boxes. The Read methods refresh them from the
    /// controls, so the boxes, not these fields, hold the current values.
    /// </summary>
    private decimal balance = decimal.Zero;
    private decimal total = decimal.Zero;
    /// <summary>
    /// Mirrors the balance box's read-only state; IsBalanceReadOnly re-reads it from the control
    /// rather than trusting this copy.
    /// </summary>
    private bool balanceReadOnly = false;
    /// <summary>
    /// Written by the OK and Cancel buttons just before Close; Form_FormClosing reads it to choose
    /// between committing the edits and restoring the originals.
    /// </summary>
    private ValueConverter.CloseResult closeResult;
    /// <summary>
    /// Highest numeric part found among the loaded line ids, incremented once for every new line in
    /// any grid so that generated ids get a growing suffix. Example: loaded ids whose digits read 7
    /// and 12 leave 12 here, so the next new line gets 13.
    /// </summary>
    private int lineCounter = 0;
    /// <summary>
    /// Set after every cell edit. A selection change or leaving a grid then recomputes the total
    /// once and clears the flag.
    /// </summary>
    private bool totalsDirty = false;
    /// <summary>
    /// Service objects, each built on ConfigValues.Session in the constructor.
    /// </summary>
    private QueryRunner queryRunner;
    private AppDataService appData;
    private PriceCalculator3 priceCalculator;
    private ItemLookup2 itemLookup;
    /// <summary>
    /// Shared item table from the caller. This document's rows are removed from it while the form
    /// is open and imported back when it closes.
    /// </summary>
    private DataTable allItems;
    /// <summary>
    /// Working and original tables for the three line types. Each working table is the data source
    /// of one grid; each original keeps the rows as loaded for RestoreOriginal.
    /// </summary>
    private DataTable items1;
    private DataTable items1Original;
    private DataTable items2;
    private DataTable items2Original;
    private DataTable items3;
    private DataTable items3Original;
    /// <summary>
    /// Shared detail table. CopyDetailTable empties it, and closing refills it from either the
    /// working or the original copy.
    /// </summary>
    private DataTable detailTable;
    private DataTable detailOriginal;
    /// <summary>
    /// The copy that the detail dialogs edit, that btnDelete1_Click prunes, and that
    /// ValidateDetails counts.
    /// </summary>
    private DataTable detailWorking;
    /// <summary>
    /// Shared extra table, handled exactly like the detail table: emptied on open, refilled on
    /// close from the working or original copy.
    /// </summary>
    private DataTable extraTable;
    private DataTable extraOriginal;
    private DataTable extraWorking;
    /// <summary>
    /// True from InitNewRow on the new-item row until the first accepted ValidateRow. Only while it
    /// is set may a code be looked up, and only then does row validation open the detail dialog.
    /// </summary>
    private bool isNewRow = false;
    /// <summary>
    /// Every argument is stored before ConfigureGrids, which needs documentType and readOnlyMode,
    /// and the tables are built before LoadItems fills them. The caller's tables change here: item
    /// rows of documentId are moved out and the detail and extra tables are emptied whole. Those
    /// two are copied without filtering by document, so rows of other documents also pass through
    /// the working copies and return on close.
    /// </summary>
    public ItemEntryForm2(DataTable items, DataTable details, DataTable extras, string documentId, string locationCode, string documentText, string documentType, string partyCode, string priceCode, decimal rateValue, decimal multiplier, string defaultLineValue, bool readOnly = false)
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);

        allItems = items;
        detailTable = details;
        extraTable = extras;
        this.documentId = documentId;
        this.documentType = documentType;

        // The document text shown here is also passed to every DetailForm opened from the grids.
        this.txtDocument.EditValue = documentText;


        this.partyCode = partyCode;
        this.locationCode = locationCode;
        this.rateValue = rateValue;
        this.multiplier = multiplier;
        this.priceCode = priceCode;
        this.defaultLineValue = defaultLineValue;

        readOnlyMode = readOnly;

        appData = new AppDataService(ConfigValues.Session);
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        itemLookup = new ItemLookup2(ConfigValues.Session);
        ConfigureGrids();
        // One call per line type. The same three keys tag rows in the type column, which LoadItems
        // matches to route each row to its table.
        CreateItemTable(StringTable.ains(1114684731));
        CreateItemTable(StringTable.ains(1114770109));
        CreateItemTable(StringTable.ains(1114770103));
        // LoadItems has to follow the three CreateItemTable calls, since it imports into all six
        // tables they create.
        LoadItems();
        // Both copies start identical; only the working copies are edited, so the originals stay
        // available for a restore.
        CopyDetailTable();
        CopyExtraTable();

    }

    /// <summary>
    /// Reads the total box, which UpdateTotals keeps equal to the sum of the amount column over all
    /// three grids.
    /// </summary>
    public decimal GetTotal()
    {
        return Convert.ToDecimal(txtTotal.EditValue);
    }

    bool editButtonVisible = true;
    /// <summary>
    /// Applied at once and again in Form_Load, so a call made before the form is shown still takes
    /// effect.
    /// </summary>
    public void SetEditButtonVisible(bool visible)
    {
        editButtonVisible = visible;
        this.btnDetails.Visible = editButtonVisible;
    }

    /// <summary>
    /// Sets both the cached field and the box, so ReadBalance returns this value until the user
    /// edits the box.
    /// </summary>
    public void SetBalance(decimal value)
    {
        balance = value;
        this.txtBalance.EditValue = balance;
    }

    /// <summary>
    /// Takes the value from the box, so edits made while the box is editable are returned rather
    /// than the last value set.
    /// </summary>
    public decimal ReadBalance()
    {

        balance = Convert.ToDecimal(this.txtBalance.EditValue);
        return balance;
    }

    public void SetTotal(decimal value)
    {
        total = value;
        this.txtTotal.EditValue = total;
    }

    public decimal ReadTotal()
    {

        total = Convert.ToDecimal(this.txtTotal.EditValue);
        return total;
    }

    /// <summary>
    /// Locks the balance box together with the price column of the first grid only; the price
    /// columns of the second and third grids stay editable.
    /// </summary>
    public void SetBalanceReadOnly(bool readOnly)
    {
        balanceReadOnly = readOnly;
        txtBalance.Properties.ReadOnly = balanceReadOnly;

        colPrice1.OptionsColumn.ReadOnly = balanceReadOnly;
    }
    /// <summary>
    /// Answers from the control, and updates the cached field as a side effect.
    /// </summary>
    public bool IsBalanceReadOnly()
    {
        balanceReadOnly = txtBalance.Properties.ReadOnly;
        return balanceReadOnly;
    }
    string noteText = string.Empty;
    /// <summary>
    /// The note is handed to every DetailForm opened after this call; until then it is an empty
    /// string.
    /// </summary>
    public void SetNoteText(string text)
    {
        this.noteText = text;
    }


    /// <summary>
    /// Written into the default column of new first-grid lines whose status is still empty; the
    /// other two grids do not write it.
    /// </summary>
    string defaultLineValue = String.Empty;



    /// <summary>
    /// Applies formats and visibility that depend on the constructor's arguments, which is why the
    /// constructor calls it only after storing them.
    /// </summary>
    private void ConfigureGrids()
    {
        // Quantity editors and columns get quantity formatting, while price editors and the price
        // and amount columns get amount formatting, for all three grids alike.
        ValueConverter.ApplyEditorLook(repoQuantity1);
        ValueConverter.FormatAmountComponent(repoPrice1);
        ValueConverter.ApplyEditorLook(repoQuantity2);
        ValueConverter.FormatAmountComponent(repoPrice2);
        ValueConverter.ApplyEditorLook(repoQuantity3);
        ValueConverter.FormatAmountComponent(repoPrice3);

        ValueConverter.FormatQuantity(colQuantity1);
        ValueConverter.FormatAmount(colPrice1);
        ValueConverter.FormatAmount(colAmount1);
        ValueConverter.FormatQuantity(colQuantity2);
        ValueConverter.FormatAmount(colPrice2);
        ValueConverter.FormatAmount(colAmount2);
        ValueConverter.FormatQuantity(colQuantity3);
        ValueConverter.FormatAmount(colPrice3);
        ValueConverter.FormatAmount(colAmount3);

        // The total box is formatted as an amount as well, with the extra flag set.
        ValueConverter.FormatAmount(this.txtTotal, true);

        // One document type hides every price and amount column and the balance; two others hide
        // only the balance; any other type shows everything.
        if (documentType.Equals(StringTable.ains(1114680248)))
        {
            colPrice1.Visible = false;
            colAmount1.Visible = false;
            colPrice2.Visible = false;
            colAmount2.Visible = false;
            colPrice3.Visible = false;
            colAmount3.Visible = false;
            lblBalance.Visible = false;
            txtBalance.Visible = false;
        }
        else if (documentType.Equals(StringTable.ains(1115018074)) || documentType.Equals(StringTable.ains(1114680911)))
        {
            lblBalance.Visible = false;
            txtBalance.Visible = false;
        }


        totalsDirty = false;

        // At this licence level the lower split panel, which holds the second and third grids, is
        // hidden, leaving only the first grid on screen.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.aohy)
        {
            splitMain.PanelVisibility = SplitPanelVisibility.Panel1;
            splitLower.Visible = false;
        }


        // Read-only mode blocks editing in all three grids and disables the delete, detail and OK
        // buttons; Cancel stays enabled.
        if (readOnlyMode)
        {
            viewItems1.OptionsBehavior.Editable = false;
            viewItems2.OptionsBehavior.Editable = false;
            viewItems3.OptionsBehavior.Editable = false;
            btnDelete1.Enabled = false;
            btnDelete2.Enabled = false;
            btnDelete3.Enabled = false;
            btnDetails.Enabled = false;
            btnOk.Enabled = false;

        }

    }



    /// <summary>
    /// Switches focus on or off for the quantity, unit and price columns of the grid matching
    /// itemType; an unmatched type changes nothing. InitNewRow turns them off when a new row starts
    /// in the code column, and ValidateRow turns them back on.
    /// </summary>
    private void SetColumnsFocusable(bool allowFocus, string itemType)
    {

        if (itemType.Equals(StringTable.ains(1114684731)))
        {
            colQuantity1.OptionsColumn.AllowFocus = allowFocus;
            colUnit1.OptionsColumn.AllowFocus = allowFocus;
            colPrice1.OptionsColumn.AllowFocus = allowFocus;
        }
        else if (itemType.Equals(StringTable.ains(1114770109)))
        {
            colQuantity2.OptionsColumn.AllowFocus = allowFocus;
            colUnit2.OptionsColumn.AllowFocus = allowFocus;
            colPrice2.OptionsColumn.AllowFocus = allowFocus;
        }
        else if (itemType.Equals(StringTable.ains(1114770103)))
        {
            colQuantity3.OptionsColumn.AllowFocus = allowFocus;
            colUnit3.OptionsColumn.AllowFocus = allowFocus;
            colPrice3.OptionsColumn.AllowFocus = allowFocus;
        }
    }




    string documentType = string.Empty;
    string documentId = string.Empty;
    string partyCode = string.Empty;
    string locationCode = string.Empty;
    string priceCode = string.Empty;

    decimal multiplier = Decimal.One;



    /// <summary>
    /// The working copy is what the dialogs edit and the original is kept for RestoreOriginal.
    /// Emptying the shared table afterwards means that importing one of the two sets on close does
    /// not produce duplicates.
    /// </summary>
    private void CopyDetailTable()
    {

        detailOriginal = detailTable.Copy();
        detailWorking = detailTable.Copy();
        detailTable.Clear();
    }

    /// <summary>
    /// Same pattern as CopyDetailTable, applied to the extra table.
    /// </summary>
    private void CopyExtraTable()
    {
        extraOriginal = extraTable.Copy();
        extraWorking = extraTable.Copy();
        extraTable.Clear();
    }


    /// <summary>
    /// Builds an empty table with the common schema for one line type, then copies it as the
    /// original so both accept the same rows. Columns added without a type hold strings; quantity,
    /// price and amount are decimal. Only the first type also gets the decimal factor column, which
    /// the first grid's handlers write and ValidateDetails reads.
    /// </summary>
    private void CreateItemTable(string itemType)
    {
        if (itemType.Equals(StringTable.ains(1114684731)))
        {
            // Reassigning replaces any table left from an earlier call for the same type.
            items1 = null;
            items1 = new DataTable(StringTable.ains(1115593877));
            items1.Columns.Add(StringTable.ains(1114679833));
            items1.Columns.Add(StringTable.ains(1115390203));
            items1.Columns.Add(StringTable.ains(1114769599));
            items1.Columns.Add(StringTable.ains(1114638846));
            items1.Columns.Add(StringTable.ains(1115525084));
            items1.Columns.Add(StringTable.ains(1114682231));
            items1.Columns.Add(StringTable.ains(1114663675));
            items1.Columns.Add(StringTable.ains(1114773296));
            items1.Columns.Add(StringTable.ains(1114645252));
            // Quantity is typed as decimal so the grid edits numbers and the amount can be
            // computed from it directly.
            items1.Columns.Add(StringTable.ains(1114698715), typeof(decimal));
            items1.Columns.Add(StringTable.ains(1114663655));
            items1.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
            items1.Columns.Add(StringTable.ains(1114637804), typeof(decimal));
            items1.Columns.Add(StringTable.ains(1114700248));
            // Factor column, present only in the first type's tables.
            items1.Columns.Add(StringTable.ains(1115372093), typeof(decimal));
            items1Original = items1.Copy();
        }
        else if (itemType.Equals(StringTable.ains(1114770109)))
        {
            items2 = null;
            items2 = new DataTable(StringTable.ains(1115593877));
            items2.Columns.Add(StringTable.ains(1114679833));
            items2.Columns.Add(StringTable.ains(1115390203));
            items2.Columns.Add(StringTable.ains(1114769599));
            items2.Columns.Add(StringTable.ains(1114638846));
            items2.Columns.Add(StringTable.ains(1115525084));
            items2.Columns.Add(StringTable.ains(1114682231));
            items2.Columns.Add(StringTable.ains(1114663675));
            items2.Columns.Add(StringTable.ains(1114773296));
            items2.Columns.Add(StringTable.ains(1114645252));
            items2.Columns.Add(StringTable.ains(1114698715), typeof(decimal));
            items2.Columns.Add(StringTable.ains(1114663655));
            items2.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
            items2.Columns.Add(StringTable.ains(1114637804), typeof(decimal));
            items2.Columns.Add(StringTable.ains(1114700248));
            items2Original = items2.Copy();
        }
        else if (itemType.Equals(StringTable.ains(1114770103)))
        {
            items3 = null;
            items3 = new DataTable(StringTable.ains(1115593877));
            items3.Columns.Add(StringTable.ains(1114679833));
            items3.Columns.Add(StringTable.ains(1115390203));
            items3.Columns.Add(StringTable.ains(1114769599));
            items3.Columns.Add(StringTable.ains(1114638846));
            items3.Columns.Add(StringTable.ains(1115525084));
            items3.Columns.Add(StringTable.ains(1114682231));
            items3.Columns.Add(StringTable.ains(1114663675));
            items3.Columns.Add(StringTable.ains(1114773296));
            items3.Columns.Add(StringTable.ains(1114645252));
            items3.Columns.Add(StringTable.ains(1114698715), typeof(decimal));
            items3.Columns.Add(StringTable.ains(1114663655));
            items3.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
            items3.Columns.Add(StringTable.ains(1114637804), typeof(decimal));
            items3.Columns.Add(StringTable.ains(1114700248));
            items3Original = items3.Copy();
        }
    }


    /// <summary>
    /// Routes each row of allItems that carries documentId into the working and the original table
    /// of its type; rows whose type matches none of the three keys are skipped. The digits of each
    /// routed row's line id are parsed, and the largest becomes lineCounter. The routed rows are
    /// then removed from allItems so that CommitChanges or RestoreOriginal can import one set back
    /// without duplicates, and finally the grids are bound.
    /// </summary>
    private void LoadItems()
    {
        int importedCount = 0;
        int lineNumber = 0;
        for (int i = 0; i < allItems.Rows.Count; i++)
        {
            DataRow row = allItems.Rows[i];
            if (ValueConverter.ToText(row[StringTable.ains(1115390203)]).Equals(documentId))
            {
                if (ValueConverter.ToText(row[StringTable.ains(1114700248)]).Equals(StringTable.ains(1114684731)))
                {
                    // Only the digits of the line id are parsed, so an id that mixes letters and
                    // digits still yields a number.
                    lineNumber = Convert.ToInt32(ValueConverter.DigitsOnly(ValueConverter.ToText(row[StringTable.ains(1114679833)])));

                    // ImportRow copies the row, so the working and original tables hold separate
                    // rows with equal values and editing one leaves the other intact.
                    items1.ImportRow(row);
                    items1Original.ImportRow(row);
                    importedCount = importedCount + 1;
                    if (lineNumber > lineCounter)
                        lineCounter = lineNumber;
                }
                else if (ValueConverter.ToText(row[StringTable.ains(1114700248)]).Equals(StringTable.ains(1114770109)))
                {
                    lineNumber = Convert.ToInt32(ValueConverter.DigitsOnly(ValueConverter.ToText(row[StringTable.ains(1114679833)])));
                    items2.ImportRow(row);
                    items2Original.ImportRow(row);
                    importedCount = importedCount + 1;
                    if (lineNumber > lineCounter)
                        lineCounter = lineNumber;
                }
                else if (ValueConverter.ToText(row[StringTable.ains(1114700248)]).Equals(StringTable.ains(1114770103)))
                {
                    lineNumber = Convert.ToInt32(ValueConverter.DigitsOnly(ValueConverter.ToText(row[StringTable.ains(1114679833)])));
                    items3.ImportRow(row);
                    items3Original.ImportRow(row);
                    importedCount = importedCount + 1;
                    if (lineNumber > lineCounter)
                        lineCounter = lineNumber;
                }
            }

        }

        // RemoveRow is called once per imported row, matching on the document id column.
        for (int i = 0; i < importedCount; i++)
        {
            ValueConverter.RemoveRow(allItems, StringTable.ains(1115390203), documentId);
        }



        // Binding after filling shows the loaded rows at once, and UpdateTotals then shows their
        // sum.
        gridItems1.DataSource = items1;
        gridItems2.DataSource = items2;
        gridItems3.DataSource = items3;

        UpdateTotals();
    }

    /// <summary>
    /// Imports the rows now in all three grids back into allItems, and the whole working detail and
    /// extra tables back into the shared ones that the constructor emptied.
    /// </summary>
    private void CommitChanges()
    {
        // The guard skips the import only when none of the three tables was ever created; the
        // constructor creates all three.
        if (items1 == null && items2 == null && items3 == null)
            return;

        foreach (DataRow row in items1.Rows)
        {
            allItems.ImportRow(row);
        }
        foreach (DataRow row in items2.Rows)
        {
            allItems.ImportRow(row);
        }
        foreach (DataRow row in items3.Rows)
        {
            allItems.ImportRow(row);
        }

        foreach (DataRow row in detailWorking.Rows)
        {
            detailTable.ImportRow(row);
        }

        foreach (DataRow row in extraWorking.Rows)
        {
            extraTable.ImportRow(row);
        }
    }


    /// <summary>
    /// Undoes the session by importing the rows as they were loaded and the detail and extra copies
    /// taken in the constructor, so every grid and dialog edit is discarded.
    /// </summary>
    private void RestoreOriginal()
    {
        if (items1Original == null && items2Original == null && items3Original == null)
            return;

        foreach (DataRow row in items1Original.Rows)
        {
            allItems.ImportRow(row);
        }
        foreach (DataRow row in items2Original.Rows)
        {
            allItems.ImportRow(row);
        }
        foreach (DataRow row in items3Original.Rows)
        {
            allItems.ImportRow(row);
        }

        foreach (DataRow row in detailOriginal.Rows)
        {
            detailTable.ImportRow(row);
        }

        foreach (DataRow row in extraOriginal.Rows)
        {
            extraTable.ImportRow(row);
        }
    }

    /// <summary>
    /// Applies the first discount always, then each further discount to the already reduced amount,
    /// and skips a discount that is zero or negative. Example: quantity 3, price 10, discount1 10
    /// gives 9 × 3 = 27; discount2 50 then gives 13.5. The result is rounded to AppSettings.MoneyRoundingDecimals
    /// decimals.
    /// </summary>
    private decimal CalculateLineAmount(decimal quantity, decimal price, decimal discount1, decimal discount2, decimal discount3, decimal discount4)
    {
        decimal amount = default(decimal);
        // Every caller in this form passes zero discounts, so the amount reduces to price ×
        // quantity, rounded. Math.Round on a decimal rounds a midpoint to the even digit.
        amount = (price - ((discount1 / 100) * price)) * quantity;

        if (discount2 > decimal.Zero)
        {
            amount = amount - ((discount2 / 100) * amount);
        }
        if (discount3 > decimal.Zero)
        {
            amount = amount - ((discount3 / 100) * amount);
        }
        if (discount4 > decimal.Zero)
        {
            amount = amount - ((discount4 / 100) * amount);
        }

        return Math.Round(amount, AppSettings.MoneyRoundingDecimals);
    }


    /// <summary>
    /// Adds up the amount column of every row in the three working tables and writes the sum into
    /// the total box. Example: amounts 27 and 13.5 in the first grid and 9.5 in the third give 50.
    /// </summary>
    private void UpdateTotals()
    {
        decimal sum = default(decimal);
        decimal weightedSum = default(decimal);
        foreach (DataRow row in items1.Rows)
        {
            sum = sum + ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
            weightedSum = weightedSum + (ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]) * multiplier);
        }
        foreach (DataRow row in items2.Rows)
        {
            sum = sum + ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
            weightedSum = weightedSum + (ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]) * multiplier);
        }
        foreach (DataRow row in items3.Rows)
        {
            sum = sum + ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
            weightedSum = weightedSum + (ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]) * multiplier);
        }

        txtTotal.EditValue = sum;
    }


    /// <summary>
    /// Marks the close as cancelled so Form_FormClosing restores the originals. The button is also
    /// the form's CancelButton, so pressing Escape reaches it as well.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e)
    {

        closeResult = ValueConverter.CloseResult.aohm;
        this.Close();
    }

    private void Form_Load(object sender, EventArgs e)
    {


        btnDetails.Visible = editButtonVisible;

    }

    /// <summary>
    /// Marks the close as confirmed; Form_FormClosing can still cancel the close if the detail
    /// count check fails.
    /// </summary>
    private void btnOk_Click(object sender, EventArgs e)
    {

        closeResult = ValueConverter.CloseResult.aohn;
        this.Close();
    }



    /// <summary>
    /// Reacts to the first selected row of the first grid. The code column is editable only when
    /// nothing is selected, a pending total is refreshed, the detail button is enabled only for
    /// lines of one kind, and the unit list is refilled with the units of the selected item.
    /// </summary>
    private void viewItems1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        int rowHandle = -1;
        string code = string.Empty;
        string kind = string.Empty;

        try
        {
            // With no selection the returned array is empty, so indexing it throws. The catch
            // leaves rowHandle at -1 and code empty.
            rowHandle = viewItems1.GetSelectedRows()[0];
            code = viewItems1.GetRowCellValue(rowHandle, StringTable.ains(1114773296)).ToString();
            kind = viewItems1.GetRowCellValue(rowHandle, StringTable.ains(1114769599)).ToString();

        }
        catch (Exception)
        { }


        if (rowHandle < 0)
        {

            colCode1.OptionsColumn.AllowEdit = true;

        }
        else
        {
            colCode1.OptionsColumn.AllowEdit = false;
        }


        if (totalsDirty)
        {
            UpdateTotals();
            totalsDirty = false;

        }



        // An empty code returns before the unit list is refilled, so the list keeps the units of
        // the previously selected item.
        if (code.Equals(string.Empty))
        {
            btnDetails.Enabled = false;
            return;
        }

        if (kind.Equals(StringTable.ains(1114675194)))
        {
            btnDetails.Enabled = true;
        }
        else
        {
            btnDetails.Enabled = false;
        }

        colCode1.OptionsColumn.AllowEdit = false;


        // Loads this code's units into the combo editor used by the unit column.
        appData.FillRepositoryByQuery(repoUnit1, code);
    }

    /// <summary>
    /// Runs before an edited cell is committed, and acts only on the code column. An empty value
    /// passes untouched, and a code typed outside a new row is rejected, so the item of an existing
    /// line cannot change. A known code is stored in currentItem and replaces the typed text with
    /// the looked-up item code; an unknown code is rejected and the value cleared.
    /// </summary>
    private void viewItems1_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {

        int rowHandle = -1;
        string code = string.Empty;
        string itemCode = txtDocument.Text.Trim();
        string fieldName = string.Empty;
        rowHandle = -1;
        code = string.Empty;
        string barcode = string.Empty;
        string itemName = string.Empty;
        string unit = string.Empty;

        string itemKind = string.Empty;
        string itemSubKind = string.Empty;

        decimal price = decimal.Zero;

        itemCode = string.Empty;
        barcode = string.Empty;
        itemName = string.Empty;
        unit = string.Empty;


        itemKind = string.Empty;
        itemSubKind = string.Empty;


        try
        {
            // The focused column is read first inside the try, so if reading the selection then
            // fails, fieldName is already set and the code check still runs.
            fieldName = viewItems1.FocusedColumn.FieldName;

            rowHandle = viewItems1.GetSelectedRows()[0];
            ValueConverter.ToText(viewItems1.GetRowCellValue(rowHandle, StringTable.ains(1114638846))).ToString();
            ValueConverter.ToText(viewItems1.GetRowCellValue(rowHandle, StringTable.ains(1114773296))).ToString();
            ValueConverter.ToText(viewItems1.GetRowCellValue(rowHandle, StringTable.ains(1114679833))).ToString();

        }
        catch (Exception)
        { }

        if (fieldName.Equals(StringTable.ains(1114773296)))
        {
            try
            {
                code = ValueConverter.ToText(e.Value).Trim();
            }
            catch { }

            if (code.ToString().Equals(string.Empty))
            {
                return;
            }

            if (!isNewRow)
            {
                e.ErrorText = UiHelper.LocalizedText07;
                e.Valid = false;
                return;
            }

            // The first grid looks items up with LoadItemByBoolFlags, while the other two use
            // LoadItemFieldsByCode. Results 0 and 1 both count as found and are handled alike.
            int result = itemLookup.LoadItemByBoolFlags(code, true, false, ref itemCode, ref barcode, ref itemName, ref unit, ref price, ref itemKind, ref itemSubKind);
            if (result == 0 || result == 1)
            {
                // currentItem carries the lookup to viewItems1_CellValueChanged, which reads it
                // and clears it, so it must be filled here before the cell commits.
                currentItem.eia(itemCode);
                currentItem.eic(barcode);
                currentItem.eid(itemName);
                currentItem.eie(unit);
                currentItem.eih(itemKind);
                currentItem.eib(price);
                currentItem.eil(itemSubKind);



                if (result == 0)
                {
                    e.Value = itemCode;
                }
                else
                {
                    e.Value = itemCode;
                }
            }
            else
            {

                SendKeys.Send(StringTable.ains(1114641750));
                SendKeys.Send(StringTable.ains(1114641750));

                // The error text and the cleared value are shown on the editor, and the invalid
                // flag keeps the editor open.
                e.ErrorText = UiHelper.LocalizedText02;
                e.Value = null;
                e.Valid = false;
            }

        }

    }

    /// <summary>
    /// Checks and normalises a row of the first grid before it is committed. A row without a code
    /// is marked invalid, with the error shown on the location column. For lines of one kind the
    /// quantity is floored, and a new line opens a detail dialog sized to the required base
    /// quantity. Quantity, price and discount are then made non-negative and written back, and the
    /// quantity, unit and price columns regain focus.
    /// </summary>
    private void viewItems1_ValidateRow(object sender, ValidateRowEventArgs e)
    {
        decimal quantity = default(decimal);
        decimal price = default(decimal);

        string code;
        decimal discount = default(decimal);
        string status = string.Empty;
        string docId = string.Empty;
        string lineId = string.Empty;
        string kind;
        decimal requiredQuantity;
        decimal factor = default(decimal);

        kind = string.Empty;
        status = string.Empty;
        docId = string.Empty;
        code = string.Empty;
        lineId = string.Empty;
        try
        {
            // All reads sit in one try, so a cell that fails conversion stops the reads after it,
            // and those values stay at their empty or zero defaults.
            quantity = Convert.ToDecimal(viewItems1.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));

            price = Convert.ToDecimal(viewItems1.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786)));

            discount = Convert.ToDecimal(viewItems1.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));
            kind = Convert.ToString(viewItems1.GetRowCellValue(e.RowHandle, StringTable.ains(1114769599)));
            code = Convert.ToString(viewItems1.GetRowCellValue(e.RowHandle, StringTable.ains(1114773296)));
            Convert.ToString(viewItems1.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)));
            docId = Convert.ToString(viewItems1.GetRowCellValue(e.RowHandle, StringTable.ains(1115390203)));
            lineId = Convert.ToString(viewItems1.GetRowCellValue(e.RowHandle, StringTable.ains(1114679833)));
            status = Convert.ToString(viewItems1.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)));
            factor = Convert.ToDecimal(viewItems1.GetRowCellValue(e.RowHandle, StringTable.ains(1115372093)));
        }
        catch (Exception)
        { }

        // An invalid row stays in edit mode; viewItems1_InvalidRowException keeps the grid from
        // showing its own message.
        if (code.Equals(string.Empty))
        {
            DevExpress.XtraGrid.Columns.GridColumn locationColumn = viewItems1.Columns[StringTable.ains(1114663675)];
            e.Valid = false;
            viewItems1.SetColumnError(locationColumn, UiHelper.LocalizedText02);
            SendKeys.Send(StringTable.ains(1114641750));
        }

        if (kind.Equals(StringTable.ains(1114675194)))
        {
            // Floor and then Abs: 2.7 becomes 2, while -2.5 becomes -3 and then 3, and that result
            // is what gets written back.
            quantity = Math.Floor(quantity);

            if (isNewRow)
            {

                // Required quantity = stored factor × floored quantity, without the multiplier
                // that btnDetails_Click applies. Example: factor 6 and quantity 2.7 give 6 × 2 =
                // 12.
                requiredQuantity = factor * quantity;

                decimal lineValue = priceCalculator.GetPricePerBaseUnit(price, requiredQuantity);


                // One document type uses LineEditorForm with a per-unit value; every other type
                // uses DetailForm with the note text. Both edit detailWorking, and DetailForm also
                // edits extraWorking, while the row is still uncommitted.
                if (documentType.Equals(StringTable.ains(1114679517)))
                {
                    LineEditorForm lineEditor = new LineEditorForm(code, docId, lineId, requiredQuantity, documentType, status, lineValue, detailWorking);
                    lineEditor.ypy(true);
                    lineEditor.ShowDialog();
                }
                else
                {
                    DetailForm detailForm = new DetailForm(code, docId, lineId, this.txtDocument.Text, requiredQuantity, documentType, status, detailWorking, extraWorking);
                    detailForm.afxd(true);
                    detailForm.afxd(noteText);
                    detailForm.ShowDialog();
                }
            }
        }

        quantity = Math.Abs(quantity);
        price = Math.Abs(price);
        discount = Math.Abs(discount);

        // Writing the cleaned values back happens even when the row was marked invalid above.
        viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), quantity);
        viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
        viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), discount);
        this.SetColumnsFocusable(true, StringTable.ains(1114684731));

        // A negative handle is the new-item row, so its code column is unlocked for the next
        // entry.
        if (e.RowHandle < 0)
        {
            colCode1.OptionsColumn.AllowEdit = true;

        }
        // An accepted row ends new-row mode. The flag is shared by all three grids.
        if (e.Valid) isNewRow = false;
    }

    /// <summary>
    /// Fires when the user starts a row in the new-item row at the bottom of the first grid. The
    /// first such call sets isNewRow and, if the cursor is in the code column, stops quantity, unit
    /// and price from taking focus until the row validates; a call for a real row handle clears the
    /// flag.
    /// </summary>
    private void viewItems1_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
    {


        string fieldName = string.Empty;
        fieldName = viewItems1.FocusedColumn.FieldName;

        if (e.RowHandle < 0)
        {
            if (!isNewRow)
            {
                if (fieldName.Equals(StringTable.ains(1114773296)))
                {
                    this.SetColumnsFocusable(false, StringTable.ains(1114684731));
                }
                isNewRow = true;

            }
        }
        else
        {
            isNewRow = false;
        }
    }

    /// <summary>
    /// NoAction suppresses the grid's own error dialog after ValidateRow fails, so the column error
    /// set there is the only feedback the user gets.
    /// </summary>
    private void viewItems1_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }

    /// <summary>
    /// Runs after a cell of the first grid is committed and branches on its column. A code change
    /// fills the row from currentItem, reprices it in local currency and, for a row without a line
    /// number, gives it a new line id plus document, location and type values. A quantity or price
    /// change recomputes the amount. Every path ends by refreshing the total and marking it dirty.
    /// </summary>
    private void viewItems1_CellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        object newValue = e.Value;
        decimal price = default(decimal),
            quantity = default(decimal),
            amount = default(decimal);


        string code, unit, status, itemName, itemKind, itemSubKind;
        itemName = string.Empty;
        unit = string.Empty;
        code = string.Empty;
        itemKind = string.Empty;
        status = string.Empty;
        itemSubKind = string.Empty;


        int lineNumber = -1;

        decimal factor = decimal.Zero;

        try
        {
            status = viewItems1.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)).ToString();
        }
        catch (Exception)
        { }


        if (e.Column.FieldName.Equals(StringTable.ains(1114773296)))
        {

            // currentItem was filled by ValidatingEditor for this same edit; clearing it keeps a
            // later edit from reusing stale values.
            code = currentItem.aumi();
            itemName = currentItem.eid();
            unit = currentItem.eie();
            itemKind = currentItem.eih();
            price = currentItem.auml();
            itemSubKind = currentItem.eil();
            currentItem.Clear();


            quantity = Decimal.One;
            try
            {
                quantity = Convert.ToDecimal(viewItems1.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
                // The line-number read shares the try with the quantity read. If it fails,
                // lineNumber stays -1 and the row is treated as new.
                lineNumber = Convert.ToInt32(viewItems1.GetRowCellValue(e.RowHandle, StringTable.ains(1114698683)));
            }
            catch (Exception)
            {
            }



            // The looked-up price is replaced by the price of one unit of this code and unit in
            // the local currency.
            price = priceCalculator.GetUnitPriceInCurrency(code, unit, AppSettings.LocalCurrency, Decimal.One);

            // Base quantity of one unit, stored in the row for ValidateRow, btnDetails_Click and
            // ValidateDetails. If it returns 12, a quantity of 2 later needs 24 detail rows.
            factor = priceCalculator.GetQuantityInBaseUnits(code, unit, Decimal.One);



            string lineId = string.Empty;
            if (lineNumber <= 0)
            {

                // The id joins the code, the current tick count and the incremented counter with a
                // separator; the counter keeps ids made within the same tick apart.
                lineCounter++;
                lineId = StringTable.ains(1114678098) + code + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + lineCounter.ToString();

                // Status and the default value are written only while the row has no status, so a
                // status already present is not overwritten.
                if (status.Equals(string.Empty))
                {
                    viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642196));
                }

                if (status.Equals(string.Empty))
                {
                    viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1115525084), defaultLineValue);
                }
                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114679833), lineId);
                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1115390203), documentId);
                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114663675), locationCode);

                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114645252), itemName);
                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114663655), unit);
                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), quantity);
                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), 0);
                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114760946), 0);
                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114760883), 0);
                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114761076), 0);
                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114760759), 0);
                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114769599), itemKind);
                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114682231), itemSubKind);
                // The type column gets the first type's key, which LoadItems matches on a later
                // open to route the row back to this grid.
                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114700248), StringTable.ains(1114684731));
                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1115372093), factor);
                // Once a new line has its item, its code column is locked.
                colCode1.OptionsColumn.AllowEdit = false;
            }
            else
            {


                // A row that already has a line number keeps its id, document, location, status
                // and factor; only the item fields, quantity, price, type and the zeroed discounts
                // are rewritten.
                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114645252), itemName);
                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114663655), unit);
                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), quantity);
                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), 0);
                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114760946), 0);
                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114760883), 0);
                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114761076), 0);
                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114760759), 0);
                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114769599), itemKind);
                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114682231), itemSubKind);
                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114700248), StringTable.ains(1114684731));
            }

            // The unit list is refilled with the units of the newly chosen code.
            appData.FillRepositoryByQuery(repoUnit1, code);

        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114698715)))
        {
            try
            {
                code = viewItems1.GetRowCellValue(e.RowHandle, StringTable.ains(1114773296)).ToString();
                unit = viewItems1.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)).ToString();
                // Only the amount uses the absolute quantity; the cell keeps the typed value until
                // ValidateRow makes it non-negative.
                quantity = Math.Abs(Convert.ToDecimal(newValue));
                price = Convert.ToDecimal(viewItems1.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786)));
                // Example: quantity 4 at price 2.5 gives an amount of 10.
                amount = CalculateLineAmount(quantity, price, decimal.Zero, decimal.Zero, decimal.Zero, decimal.Zero);

                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), amount);
                // A line still carrying the status written at creation keeps it, and any other
                // line gets the second status value.
                if (!status.Equals(StringTable.ains(1114642196)))
                {
                    viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114663786)))
        {
            try
            {
                // The new price and the current quantity are both taken as absolute values before
                // the amount is recomputed.
                price = Math.Abs(Convert.ToDecimal(newValue));
                quantity = Math.Abs(Convert.ToDecimal(viewItems1.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715))));
                amount = CalculateLineAmount(quantity, price, decimal.Zero, decimal.Zero, decimal.Zero, decimal.Zero);
                viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), amount);
                if (!status.Equals(StringTable.ains(1114642196)))
                {
                    viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
            }
            catch (Exception)
            {
            }
        }


        // The total is refreshed now, and the dirty flag makes a selection change or leaving the
        // grid refresh it once more.
        UpdateTotals();
        totalsDirty = true;
    }

    /// <summary>
    /// Fires while the unit editor is changing. For a row that has a code, it reprices the row in
    /// local currency for the new unit and stores the new factor, so later detail counts use the
    /// new unit.
    /// </summary>
    private void viewItems1_CellValueChanging(object sender, CellValueChangedEventArgs e)
    {

        string code = string.Empty;
        string unit = string.Empty;
        string fieldName = string.Empty;
        decimal price = decimal.Zero;

        try
        {
            code = Convert.ToString(viewItems1.GetRowCellValue(e.RowHandle, StringTable.ains(1114773296)));
            ValueConverter.ToDecimal(viewItems1.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            // The focused column, not e.Column, decides whether the unit branch runs.
            fieldName = viewItems1.FocusedColumn.FieldName;
        }
        catch (Exception)
        { }

        if (code.Equals(string.Empty))
        {
            return;
        }

        if (fieldName.Equals(StringTable.ains(1114663655)))
        {
            // e.Value is the unit being chosen, not yet the committed cell value.
            unit = e.Value.ToString();
            price = priceCalculator.GetUnitPriceInCurrency(code, unit, AppSettings.LocalCurrency, Decimal.One);


            viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
            decimal factor = priceCalculator.GetQuantityInBaseUnits(code, unit, Decimal.One);
            viewItems1.SetRowCellValue(e.RowHandle, StringTable.ains(1115372093), factor);
        }

    }

    /// <summary>
    /// Refreshes the total after a row has been committed to the table.
    /// </summary>
    private void viewItems1_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
    {
        this.UpdateTotals();
    }

    /// <summary>
    /// Deletes the first selected row after a yes/no confirmation, removes every detail and extra
    /// row whose line-id column matches the deleted line, and refreshes the total. With no
    /// selection or an empty code it returns silently.
    /// </summary>
    private void btnDelete1_Click(object sender, EventArgs e)
    {

        int rowHandle = -1;
        string code = string.Empty;
        string documentText = txtDocument.Text.Trim();
        string lineId = string.Empty;


        try
        {
            rowHandle = viewItems1.GetSelectedRows()[0];
            code = viewItems1.GetRowCellValue(rowHandle, StringTable.ains(1114773296)).ToString();
            lineId = viewItems1.GetRowCellValue(rowHandle, StringTable.ains(1114679833)).ToString();
        }
        catch (Exception)
        { }

        if (code.Equals(string.Empty))
        {
            return;
        }


        if (MessageBox.Show(string.Format(StringTable.ains(1114641592), code), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {

            viewItems1.DeleteRow(rowHandle);
            // Detail rows are linked to lines by line id; removing them keeps rows for a line that
            // no longer exists out of ValidateDetails and out of the shared tables on commit.
            UiHelper.RemoveRowsMatchingColumn(detailWorking, lineId, StringTable.ains(1115393228));
            UiHelper.RemoveRowsMatchingColumn(extraWorking, lineId, StringTable.ains(1115393228));

            UpdateTotals();
        }
    }

    /// <summary>
    /// Opens the detail dialog for the first selected row of the first grid. Rows without a code,
    /// or of the refused kind, get a message instead of a dialog.
    /// </summary>
    private void btnDetails_Click(object sender, EventArgs e)
    {


        int rowHandle = -1;
        string code = string.Empty;
        string status = string.Empty;
        string docId = string.Empty;

        string lineId = string.Empty;
        string kind = string.Empty;
        decimal quantity = decimal.Zero;
        decimal factor = decimal.Zero;
        decimal price = decimal.Zero;
        status = string.Empty;
        docId = string.Empty;
        lineId = string.Empty;

        try
        {
            rowHandle = viewItems1.GetSelectedRows()[0];
            code = viewItems1.GetRowCellValue(rowHandle, StringTable.ains(1114773296)).ToString();
            docId = viewItems1.GetRowCellValue(rowHandle, StringTable.ains(1115390203)).ToString();
            lineId = viewItems1.GetRowCellValue(rowHandle, StringTable.ains(1114679833)).ToString();
            viewItems1.GetRowCellValue(rowHandle, StringTable.ains(1114663655)).ToString();
            kind = viewItems1.GetRowCellValue(rowHandle, StringTable.ains(1114769599)).ToString();
            quantity = ValueConverter.ToDecimal(viewItems1.GetRowCellValue(rowHandle, StringTable.ains(1114698715)));
            status = viewItems1.GetRowCellValue(rowHandle, StringTable.ains(1114638846)).ToString();
            // Empty quantity, price and factor cells read as 0, so the reads after them still run.
            price = ValueConverter.ToDecimal(viewItems1.GetRowCellValue(rowHandle, StringTable.ains(1114663786)));
            factor = ValueConverter.ToDecimal(viewItems1.GetRowCellValue(rowHandle, StringTable.ains(1115372093)));

        }
        catch (Exception)
        { }

        if (code.Equals(string.Empty))
        {
            MessageBox.Show(string.Format(StringTable.ains(1115377273)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // Lines of this kind have no details and are refused with a message.
        if (kind.Equals(StringTable.ains(1114674954)))
        {
            MessageBox.Show(string.Format(StringTable.ains(1115377172)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // Here the multiplier is included: factor 6, quantity 2 and multiplier 3 give 6 × 2 × 3 =
        // 36.
        decimal requiredQuantity = factor * quantity;
        requiredQuantity = requiredQuantity * multiplier;
        // Computed from the price and the required quantity; only LineEditorForm receives it.
        decimal lineValue = priceCalculator.GetPricePerBaseUnit(price, requiredQuantity);

        if (documentType.Equals(StringTable.ains(1114679517)))
        {
            LineEditorForm frm = new LineEditorForm(code, docId, lineId, requiredQuantity, documentType, status, lineValue, detailWorking);
            frm.ypy(true);

            frm.ShowDialog();
        }
        else
        {
            DetailForm frm = new DetailForm(code, docId, lineId, txtDocument.Text, requiredQuantity, documentType, status, detailWorking, extraWorking);
            frm.afxd(true);
            frm.afxd(noteText);
            frm.ShowDialog();
        }

    }

    /// <summary>
    /// The Delete key in the grid goes through the same confirmation as the delete button.
    /// </summary>
    private void gridItems1_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete)
        {
            this.btnDelete1_Click(null, null);
        }
    }

    /// <summary>
    /// While KeyPreview is on, Return is turned into another key press sent to the focused control.
    /// Each grid switches KeyPreview off while it has focus, so Return inside a grid is left to the
    /// grid.
    /// </summary>
    private void Form_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            SendKeys.Send(StringTable.ains(1114684991));
        }
    }

    /// <summary>
    /// Turning KeyPreview off keeps Form_KeyDown from rewriting Return while the grid is in use.
    /// </summary>
    private void gridItems1_Enter(object sender, EventArgs e)
    {
        KeyPreview = false;
    }

    /// <summary>
    /// Restores KeyPreview for the rest of the form and settles a pending total.
    /// </summary>
    private void gridItems1_Leave(object sender, EventArgs e)
    {
        KeyPreview = true;
        if (totalsDirty)
        {
            this.UpdateTotals();
            totalsDirty = false;
        }
    }

    /// <summary>
    /// The confirm path checks detail counts first (skipped for document types mapping to DetailCheckExempt) and
    /// keeps the form open on a shortfall. Every other close, including the window's close box,
    /// restores the originals.
    /// </summary>
    private void Form_FormClosing(object sender, FormClosingEventArgs e)
    {

        if (closeResult == ValueConverter.CloseResult.aohn)
        {
            if (!DocumentTypes.GetCode(documentType).Equals(ActionKeys.DetailCheckExempt))
            {
                // ValidateDetails shows its own message. Because closeResult is reset to the
                // cancelled value, a later close by any route other than OK takes the restore
                // path.
                if (this.ValidateDetails() == 1)
                {
                    e.Cancel = true;
                    closeResult = ValueConverter.CloseResult.aohm;
                    return;
                }
            }

            // The commit runs once, only after the check passes or is skipped for this document
            // type.
            CommitChanges();
        }
        else
        {
            RestoreOriginal();
        }

    }

    /// <summary>
    /// Linear scan of the working detail table counting rows whose line-id column equals lineId.
    /// </summary>
    private int CountDetailRows(string lineId)
    {
        int count = 0;
        foreach (var row in detailWorking.Rows)
        {
            if (ValueConverter.ToText(((DataRow)row)[StringTable.ains(1115393228)]).Equals(lineId))
                count++;
        }
        return count;
    }

    /// <summary>
    /// Same linear count as CountDetailRows, run on the working extra table.
    /// </summary>
    private int CountExtraRows(string lineId)
    {
        int count = 0;
        foreach (var row in extraWorking.Rows)
        {
            if (ValueConverter.ToText(((DataRow)row)[StringTable.ains(1115393228)]).Equals(lineId))
                count++;
        }
        return count;
    }

    /// <summary>
    /// Checks only first-grid lines of one kind: each must have at least quantity × factor ×
    /// multiplier detail rows. Every failing line adds its code and name to one message, which is
    /// shown once. Returns 1 if any line failed and 0 otherwise, and returns 0 at once when the
    /// first table is missing.
    /// </summary>
    private int ValidateDetails()
    {
        string message = string.Empty;
        int errorCount = 0;
        string code = string.Empty;


        int result = 0;
        int detailCount = 0;
        message = string.Empty;
        decimal factor = decimal.Zero;
        result = 0;
        detailCount = 0;
        errorCount = 0;

        if (items1 == null)
            return 0;

        message = StringTable.ains(1115371967);
        foreach (DataRow row in items1.Rows)
        {
            if (ValueConverter.ToText(row[StringTable.ains(1114769599)]).Equals(StringTable.ains(1114675194)))
            {
                // Quantity is read through ValueConverter.ToInt, while factor and multiplier stay
                // decimal.
                int quantity = ValueConverter.ToInt(row[StringTable.ains(1114698715)]);
                code = ValueConverter.ToText(row[StringTable.ains(1114773296)]);
                ValueConverter.ToText(row[StringTable.ains(1114663655)]);
                detailCount = CountDetailRows(ValueConverter.ToText(row[StringTable.ains(1114679833)]));

                factor = ValueConverter.ToDecimal(row[StringTable.ains(1115372093)]);

                // Needed count = quantity × factor × multiplier. Example: quantity 2, factor 6,
                // multiplier 1 needs 12 rows, so 11 rows fails; factor 2.5 needs 5.
                if (quantity * factor * multiplier > detailCount)
                {
                    message = message + StringTable.ains(1114928185) + code + StringTable.ains(1114670877) + ValueConverter.ToText(row[StringTable.ains(1114645252)]) + StringTable.ains(1115375216);
                    errorCount++;

                }
            }
        }

        // The closing text is appended whether or not any line failed, but the message is shown
        // only on a failure.
        message = message + StringTable.ains(1115375209);
        if (errorCount > 0)
        {
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            result = 1;
        }

        return result;
    }



    /// <summary>
    /// Hand-off from ValidatingEditor to CellValueChanged; the three grids share this one instance.
    /// </summary>
    private LineItem currentItem = new LineItem();
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Designer-created controls; InitializeComponent creates them and wires their events.
    /// </summary>
    private DevExpress.XtraGrid.GridControl gridItems1;
    private DevExpress.XtraGrid.Views.Grid.GridView viewItems1;
    private DevExpress.XtraGrid.Columns.GridColumn colId1;
    private DevExpress.XtraGrid.Columns.GridColumn colStatus1;
    private DevExpress.XtraGrid.Columns.GridColumn colLocation1;
    private DevExpress.XtraGrid.Columns.GridColumn colName1;
    private DevExpress.XtraGrid.Columns.GridColumn colQuantity1;
    private RepositoryItemTextEdit repoQuantity1;
    private DevExpress.XtraGrid.Columns.GridColumn colUnit1;
    private RepositoryItemComboBox repoUnit1;
    private DevExpress.XtraEditors.SimpleButton btnCancel;
    private DevExpress.XtraEditors.SimpleButton btnOk;
    private DevExpress.XtraGrid.Columns.GridColumn colDocId1;
    private DevExpress.XtraGrid.Columns.GridColumn colPrice1;
    private DevExpress.XtraGrid.Columns.GridColumn colAmount1;
    private RepositoryItemTextEdit repoPrice1;
    private DevExpress.XtraEditors.SimpleButton btnDelete1;
    private DevExpress.XtraEditors.SimpleButton btnDetails;
    private DevExpress.XtraEditors.LabelControl lblDocument;
    private DevExpress.XtraEditors.TextEdit txtDocument;
    private DevExpress.XtraGrid.Columns.GridColumn colKind1;
    private DevExpress.XtraGrid.Columns.GridColumn colCode1;
    private DevExpress.XtraEditors.TextEdit txtTotal;
    private DevExpress.XtraEditors.LabelControl lblTotal;
    private DevExpress.XtraGrid.Columns.GridColumn colSubKind1;
    private DevExpress.XtraEditors.TextEdit txtBalance;
    private DevExpress.XtraEditors.LabelControl lblBalance;
    private DevExpress.XtraGrid.GridControl gridItems2;
    private DevExpress.XtraGrid.Views.Grid.GridView viewItems2;
    private DevExpress.XtraGrid.Columns.GridColumn colId2;
    private DevExpress.XtraGrid.Columns.GridColumn colDocId2;
    private DevExpress.XtraGrid.Columns.GridColumn colKind2;
    private DevExpress.XtraGrid.Columns.GridColumn colSubKind2;
    private DevExpress.XtraGrid.Columns.GridColumn colStatus2;
    private DevExpress.XtraGrid.Columns.GridColumn colLocation2;
    private DevExpress.XtraGrid.Columns.GridColumn colCode2;
    private DevExpress.XtraGrid.Columns.GridColumn colName2;
    private DevExpress.XtraGrid.Columns.GridColumn colQuantity2;
    private RepositoryItemTextEdit repoQuantity2;
    private DevExpress.XtraGrid.Columns.GridColumn colUnit2;
    private RepositoryItemComboBox repoUnit2;
    private DevExpress.XtraGrid.Columns.GridColumn colPrice2;
    private RepositoryItemTextEdit repoPrice2;
    private DevExpress.XtraGrid.Columns.GridColumn colAmount2;
    private DevExpress.XtraGrid.GridControl gridItems3;
    private DevExpress.XtraGrid.Views.Grid.GridView viewItems3;
    private DevExpress.XtraGrid.Columns.GridColumn colId3;
    private DevExpress.XtraGrid.Columns.GridColumn colDocId3;
    private DevExpress.XtraGrid.Columns.GridColumn colKind3;
    private DevExpress.XtraGrid.Columns.GridColumn colSubKind3;
    private DevExpress.XtraGrid.Columns.GridColumn colStatus3;
    private DevExpress.XtraGrid.Columns.GridColumn colLocation3;
    private DevExpress.XtraGrid.Columns.GridColumn colCode3;
    private DevExpress.XtraGrid.Columns.GridColumn colName3;
    private DevExpress.XtraGrid.Columns.GridColumn colQuantity3;
    private RepositoryItemTextEdit repoQuantity3;
    private DevExpress.XtraGrid.Columns.GridColumn colUnit3;
    private RepositoryItemComboBox repoUnit3;
    private DevExpress.XtraGrid.Columns.GridColumn colPrice3;
    private RepositoryItemTextEdit repoPrice3;
    private DevExpress.XtraGrid.Columns.GridColumn colAmount3;
    private DevExpress.XtraEditors.SimpleButton btnDelete2;
    private DevExpress.XtraEditors.SimpleButton btnDelete3;
    private DevExpress.XtraGrid.Columns.GridColumn colType1;
    private DevExpress.XtraGrid.Columns.GridColumn colType2;
    private DevExpress.XtraGrid.Columns.GridColumn colType3;
    private DevExpress.XtraEditors.SplitContainerControl splitMain;
    private DevExpress.XtraEditors.SplitContainerControl splitLower;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpace1;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpace2;
    private DevExpress.XtraGrid.Columns.GridColumn colDefault1;
    private DevExpress.XtraGrid.Columns.GridColumn colDefault2;
    private DevExpress.XtraGrid.Columns.GridColumn colDefault3;
    private DevExpress.XtraGrid.Columns.GridColumn colFactor1;

    /// <summary>
    /// Suppresses every context menu of the first grid.
    /// </summary>
    private void viewItems1_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    /// <summary>
    /// Same KeyPreview switch as the first grid.
    /// </summary>
    private void gridItems2_Enter(object sender, EventArgs e)
    {
        KeyPreview = false;
    }

    /// <summary>
    /// Same as gridItems1_Leave, for the second grid.
    /// </summary>
    private void gridItems2_Leave(object sender, EventArgs e)
    {
        KeyPreview = true;
        if (totalsDirty)
        {
            this.UpdateTotals();
            totalsDirty = false;
        }
    }

    /// <summary>
    /// The Delete key in the second grid calls btnDelete2_Click with its confirmation.
    /// </summary>
    private void gridItems2_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete)
        {
            this.btnDelete2_Click(null, null);
        }
    }

    private void gridItems3_Enter(object sender, EventArgs e)
    {
        KeyPreview = false;
    }

    private void gridItems3_Leave(object sender, EventArgs e)
    {
        KeyPreview = true;
        if (totalsDirty)
        {
            this.UpdateTotals();
            totalsDirty = false;
        }
    }

    private void gridItems3_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete)
        {
            this.btnDelete3_Click(null, null);
        }
    }

    /// <summary>
    /// Deletes the first selected row of the second grid after confirmation and refreshes the
    /// total. Unlike btnDelete1_Click, it leaves detail and extra rows untouched.
    /// </summary>
    private void btnDelete2_Click(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string code = string.Empty;
        string documentText = txtDocument.Text.Trim();

        try
        {
            rowHandle = viewItems2.GetSelectedRows()[0];
            code = viewItems2.GetRowCellValue(rowHandle, StringTable.ains(1114773296)).ToString();
            viewItems2.GetRowCellValue(rowHandle, StringTable.ains(1114679833)).ToString();
        }
        catch (Exception)
        { }

        if (code.Equals(string.Empty))
        {
            return;
        }

        if (MessageBox.Show(string.Format(StringTable.ains(1114641592), code), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            viewItems2.DeleteRow(rowHandle);

            UpdateTotals();
        }
    }

    /// <summary>
    /// Same as btnDelete2_Click, for the third grid.
    /// </summary>
    private void btnDelete3_Click(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string code = string.Empty;
        string documentText = txtDocument.Text.Trim();

        try
        {
            rowHandle = viewItems3.GetSelectedRows()[0];
            code = viewItems3.GetRowCellValue(rowHandle, StringTable.ains(1114773296)).ToString();
            viewItems3.GetRowCellValue(rowHandle, StringTable.ains(1114679833)).ToString();
        }
        catch (Exception)
        { }

        if (code.Equals(string.Empty))
        {
            return;
        }

        if (MessageBox.Show(string.Format(StringTable.ains(1114641592), code), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            viewItems3.DeleteRow(rowHandle);

            UpdateTotals();
        }
    }

    /// <summary>
    /// Suppresses the grid's own error dialog, as in the first grid.
    /// </summary>
    private void viewItems2_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }

    private void viewItems2_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
    {
        this.UpdateTotals();
    }

    /// <summary>
    /// Same checks as the first grid. The required base quantity comes from GetQuantityInBaseUnits
    /// for the row's unit rather than from a stored factor, since these tables have no factor
    /// column, and the per-unit value uses GetBaseUnitFactor.
    /// </summary>
    private void viewItems2_ValidateRow(object sender, ValidateRowEventArgs e)
    {
        decimal quantity = default(decimal);
        string code;
        decimal price = default(decimal);
        decimal discount = default(decimal);
        string status, unit, docId, lineId;
        decimal requiredQuantity;
        string kind = string.Empty;
        status = string.Empty;
        unit = string.Empty;
        code = string.Empty;
        docId = string.Empty;
        lineId = string.Empty;

        try
        {
            quantity = Convert.ToDecimal(viewItems2.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));

            price = Convert.ToDecimal(viewItems2.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786)));

            discount = Convert.ToDecimal(viewItems2.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));
            kind = Convert.ToString(viewItems2.GetRowCellValue(e.RowHandle, StringTable.ains(1114769599)));
            code = Convert.ToString(viewItems2.GetRowCellValue(e.RowHandle, StringTable.ains(1114773296)));
            unit = Convert.ToString(viewItems2.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)));
            docId = Convert.ToString(viewItems2.GetRowCellValue(e.RowHandle, StringTable.ains(1115390203)));
            lineId = Convert.ToString(viewItems2.GetRowCellValue(e.RowHandle, StringTable.ains(1114679833)));
            status = Convert.ToString(viewItems2.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)));
        }
        catch (Exception)
        { }



        if (code.Equals(string.Empty))
        {
            DevExpress.XtraGrid.Columns.GridColumn locationColumn = viewItems2.Columns[StringTable.ains(1114663675)];
            e.Valid = false;
            viewItems2.SetColumnError(locationColumn, UiHelper.LocalizedText02);
            SendKeys.Send(StringTable.ains(1114641750));
        }

        if (kind.Equals(StringTable.ains(1114675194)))
        {
            quantity = Math.Floor(quantity);

            if (isNewRow)
            {

                // For instance, a unit of 12 base units and a floored quantity of 3 give 36.
                requiredQuantity = priceCalculator.GetQuantityInBaseUnits(code, unit, quantity);
                decimal unitPrice = priceCalculator.GetBaseUnitFactor(code, unit);

                decimal lineValue = priceCalculator.GetPricePerBaseUnit(price, unitPrice);

                if (documentType.Equals(StringTable.ains(1114679517)))
                {
                    LineEditorForm lineEditor = new LineEditorForm(code, docId, lineId, requiredQuantity, documentType, status, lineValue, detailWorking);
                    lineEditor.ypy(true);
                    lineEditor.ShowDialog();
                }
                else
                {
                    DetailForm detailForm = new DetailForm(code, docId, lineId, txtDocument.Text, requiredQuantity, documentType, status, detailWorking, extraWorking);
                    detailForm.afxd(true);
                    detailForm.afxd(noteText);
                    detailForm.ShowDialog();
                }
            }
        }


        quantity = Math.Abs(quantity);
        price = Math.Abs(price);
        discount = Math.Abs(discount);

        viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), quantity);
        viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
        viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), discount);
        this.SetColumnsFocusable(true, StringTable.ains(1114770109));

        if (e.RowHandle < 0)
        {
            colCode1.OptionsColumn.AllowEdit = true;

        }
        if (e.Valid) isNewRow = false;
    }

    private void viewItems2_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    /// <summary>
    /// Same as viewItems1_InitNewRow, but it locks the second grid's columns. isNewRow is shared,
    /// so starting a row here also affects the other grids.
    /// </summary>
    private void viewItems2_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
    {


        string fieldName = string.Empty;
        fieldName = viewItems2.FocusedColumn.FieldName;

        if (e.RowHandle < 0)
        {
            if (!isNewRow)
            {
                if (fieldName.Equals(StringTable.ains(1114773296)))
                {
                    this.SetColumnsFocusable(false, StringTable.ains(1114770109));
                }
                isNewRow = true;

            }
        }
        else
        {
            isNewRow = false;
        }

    }

    /// <summary>
    /// Same as the first grid's handler, except that the lookup is LoadItemFieldsByCode with a
    /// fixed key.
    /// </summary>
    private void viewItems2_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {

        int rowHandle = -1;
        string code = string.Empty;
        string itemCode = txtDocument.Text.Trim();
        string fieldName = string.Empty;
        rowHandle = -1;
        code = string.Empty;
        string barcode = string.Empty;
        string itemName = string.Empty;
        string unit = string.Empty;



        string itemKind = string.Empty;
        string itemSubKind = string.Empty;

        decimal price = decimal.Zero;

        itemCode = string.Empty;
        barcode = string.Empty;
        itemName = string.Empty;
        unit = string.Empty;



        itemKind = string.Empty;
        itemSubKind = string.Empty;


        try
        {
            fieldName = viewItems2.FocusedColumn.FieldName;

            rowHandle = viewItems2.GetSelectedRows()[0];
            ValueConverter.ToText(viewItems2.GetRowCellValue(rowHandle, StringTable.ains(1114638846))).ToString();
            ValueConverter.ToText(viewItems2.GetRowCellValue(rowHandle, StringTable.ains(1114773296))).ToString();
            ValueConverter.ToText(viewItems2.GetRowCellValue(rowHandle, StringTable.ains(1114679833))).ToString();

        }
        catch (Exception)
        { }

        if (fieldName.Equals(StringTable.ains(1114773296)))
        {
            try
            {
                code = ValueConverter.ToText(e.Value).Trim();
            }
            catch { }

            if (code.ToString().Equals(string.Empty))
            {
                return;
            }

            if (!isNewRow)
            {
                e.ErrorText = UiHelper.LocalizedText07;
                e.Valid = false;
                return;
            }

            // Results 0 and 1 count as found, as in the first grid.
            int result = itemLookup.LoadItemFieldsByCode(code, StringTable.ains(1114689285), ref itemCode, ref barcode, ref itemName, ref unit, ref price, ref itemKind, ref itemSubKind);
            if (result == 0 || result == 1)
            {
                currentItem.eia(itemCode);
                currentItem.eic(barcode);
                currentItem.eid(itemName);
                currentItem.eie(unit);
                currentItem.eih(itemKind);
                currentItem.eib(price);
                currentItem.eil(itemSubKind);



                if (result == 0)
                {
                    e.Value = itemCode;
                }
                else
                {
                    e.Value = itemCode;
                }
            }
            else
            {

                SendKeys.Send(StringTable.ains(1114641750));
                SendKeys.Send(StringTable.ains(1114641750));

                e.ErrorText = UiHelper.LocalizedText02;
                e.Value = null;
                e.Valid = false;
            }

        }
    }

    /// <summary>
    /// Follows the first grid's handler with three differences: the looked-up price is kept rather
    /// than repriced, no factor is stored, and new lines get no default value.
    /// </summary>
    private void viewItems2_CellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        object newValue = e.Value;
        decimal quantity = default(decimal),
            price = default(decimal),
            amount = default(decimal);


        string code, unit, status, itemName, itemKind, itemSubKind;
        itemName = string.Empty;
        unit = string.Empty;
        code = string.Empty;
        itemKind = string.Empty;
        status = string.Empty;
        itemSubKind = string.Empty;


        int lineNumber = -1;

        try
        {
            status = viewItems2.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)).ToString();
        }
        catch (Exception)
        { }


        if (e.Column.FieldName.Equals(StringTable.ains(1114773296)))
        {

            code = currentItem.aumi();
            itemName = currentItem.eid();
            unit = currentItem.eie();
            itemKind = currentItem.eih();
            price = currentItem.auml();
            itemSubKind = currentItem.eil();
            currentItem.Clear();


            quantity = Decimal.One;
            try
            {
                quantity = Convert.ToDecimal(viewItems2.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
                lineNumber = Convert.ToInt32(viewItems2.GetRowCellValue(e.RowHandle, StringTable.ains(1114698683)));
            }
            catch (Exception)
            {
            }



            string lineId = string.Empty;
            if (lineNumber <= 0)
            {

                lineCounter++;
                // Same id pattern and the same shared lineCounter as the first grid, so ids stay
                // distinct across the three grids.
                lineId = StringTable.ains(1114678098) + code + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + lineCounter.ToString();

                if (status.Equals(string.Empty))
                {
                    viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642196));
                }
                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114679833), lineId);
                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1115390203), documentId);
                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114663675), locationCode);

                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114645252), itemName);
                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114663655), unit);
                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), quantity);
                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), 0);
                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114760946), 0);
                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114760883), 0);
                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114761076), 0);
                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114760759), 0);
                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114769599), itemKind);
                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114682231), itemSubKind);
                // Tags the row with the second type's key so LoadItems routes it back to this
                // grid.
                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114700248), StringTable.ains(1114770109));
                colCode1.OptionsColumn.AllowEdit = false;
            }
            else
            {

                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114645252), itemName);
                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114663655), unit);
                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), quantity);
                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), 0);
                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114760946), 0);
                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114760883), 0);
                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114761076), 0);
                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114760759), 0);
                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114769599), itemKind);
                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114682231), itemSubKind);
                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114700248), StringTable.ains(1114770109));
            }

            appData.FillRepositoryByQuery(repoUnit2, code);

        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114698715)))
        {
            try
            {
                code = viewItems2.GetRowCellValue(e.RowHandle, StringTable.ains(1114773296)).ToString();
                unit = viewItems2.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)).ToString();
                // Amount = absolute new quantity × stored price, with no discounts.
                quantity = Math.Abs(Convert.ToDecimal(newValue));
                price = Convert.ToDecimal(viewItems2.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786)));
                amount = CalculateLineAmount(quantity, price, decimal.Zero, decimal.Zero, decimal.Zero, decimal.Zero);

                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), amount);
                if (!status.Equals(StringTable.ains(1114642196)))
                {
                    viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }

            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114663786)))
        {
            try
            {
                price = Math.Abs(Convert.ToDecimal(newValue));
                quantity = Math.Abs(Convert.ToDecimal(viewItems2.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715))));
                amount = CalculateLineAmount(quantity, price, decimal.Zero, decimal.Zero, decimal.Zero, decimal.Zero);
                viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), amount);
                if (!status.Equals(StringTable.ains(1114642196)))
                {
                    viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
            }
            catch (Exception)
            {
            }

        }

        UpdateTotals();
        totalsDirty = true;

    }

    /// <summary>
    /// On a unit change, prices the row with GetItemPrice from the party code, price code, rate and
    /// current quantity, so unlike the first grid the price can depend on quantity. No factor is
    /// stored.
    /// </summary>
    private void viewItems2_CellValueChanging(object sender, CellValueChangedEventArgs e)
    {

        string code = string.Empty;
        string unit = string.Empty;
        string fieldName = string.Empty;
        decimal price = decimal.Zero;
        decimal quantity = decimal.Zero;
        try
        {
            code = Convert.ToString(viewItems2.GetRowCellValue(e.RowHandle, StringTable.ains(1114773296)));
            // Quantity is read before the change so it can feed the price lookup.
            quantity = ValueConverter.ToDecimal(viewItems2.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            fieldName = viewItems2.FocusedColumn.FieldName;
        }
        catch (Exception)
        { }

        if (code.Equals(string.Empty))
        {
            return;
        }

        if (fieldName.Equals(StringTable.ains(1114663655)))
        {
            unit = e.Value.ToString();
            price = priceCalculator.GetItemPrice(code, partyCode, unit, quantity, priceCode, rateValue);

            viewItems2.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
        }

    }

    /// <summary>
    /// Like the first grid's handler, but without the detail button logic; an empty code still
    /// reaches FillRepositoryByQuery.
    /// </summary>
    private void viewItems2_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        int rowHandle = -1;
        string code = string.Empty;
        string kind = string.Empty;

        try
        {
            rowHandle = viewItems2.GetSelectedRows()[0];
            code = viewItems2.GetRowCellValue(rowHandle, StringTable.ains(1114773296)).ToString();
            kind = viewItems2.GetRowCellValue(rowHandle, StringTable.ains(1114769599)).ToString();
        }
        catch (Exception)
        { }


        if (rowHandle < 0)
        {

            colCode2.OptionsColumn.AllowEdit = true;

        }
        else
        {
            colCode2.OptionsColumn.AllowEdit = false;
        }


        if (totalsDirty)
        {
            UpdateTotals();
            totalsDirty = false;

        }


        colCode1.OptionsColumn.AllowEdit = false;
        appData.FillRepositoryByQuery(repoUnit2, code);
    }

    private void viewItems3_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }

    /// <summary>
    /// Refreshes the total after a third-grid row is committed.
    /// </summary>
    private void viewItems3_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
    {
        this.UpdateTotals();
    }

    /// <summary>
    /// Same as viewItems2_ValidateRow, on the third grid and its type key.
    /// </summary>
    private void viewItems3_ValidateRow(object sender, ValidateRowEventArgs e)
    {
        decimal quantity = default(decimal);
        string code;
        decimal price = default(decimal);
        decimal discount = default(decimal);
        string status, unit, docId, lineId;
        decimal requiredQuantity;
        string kind = string.Empty;
        status = string.Empty;
        unit = string.Empty;
        code = string.Empty;
        docId = string.Empty;
        lineId = string.Empty;

        try
        {
            quantity = Convert.ToDecimal(viewItems3.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));

            price = Convert.ToDecimal(viewItems3.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786)));

            discount = Convert.ToDecimal(viewItems3.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));
            kind = Convert.ToString(viewItems3.GetRowCellValue(e.RowHandle, StringTable.ains(1114769599)));
            code = Convert.ToString(viewItems3.GetRowCellValue(e.RowHandle, StringTable.ains(1114773296)));
            unit = Convert.ToString(viewItems3.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)));
            docId = Convert.ToString(viewItems3.GetRowCellValue(e.RowHandle, StringTable.ains(1115390203)));
            lineId = Convert.ToString(viewItems3.GetRowCellValue(e.RowHandle, StringTable.ains(1114679833)));
            status = Convert.ToString(viewItems3.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)));
        }
        catch (Exception)
        { }



        if (code.Equals(string.Empty))
        {
            DevExpress.XtraGrid.Columns.GridColumn locationColumn = viewItems3.Columns[StringTable.ains(1114663675)];
            e.Valid = false;
            viewItems3.SetColumnError(locationColumn, UiHelper.LocalizedText02);
            SendKeys.Send(StringTable.ains(1114641750));
        }

        if (kind.Equals(StringTable.ains(1114675194)))
        {
            quantity = Math.Floor(quantity);

            if (isNewRow)
            {

                // Base quantity for this unit and the floored quantity, as in the second grid.
                requiredQuantity = priceCalculator.GetQuantityInBaseUnits(code, unit, quantity);
                decimal unitPrice = priceCalculator.GetBaseUnitFactor(code, unit);

                decimal lineValue = priceCalculator.GetPricePerBaseUnit(price, unitPrice);

                if (documentType.Equals(StringTable.ains(1114679517)))
                {
                    LineEditorForm lineEditor = new LineEditorForm(code, docId, lineId, requiredQuantity, documentType, status, lineValue, detailWorking);
                    lineEditor.ypy(true);
                    lineEditor.ShowDialog();
                }
                else
                {
                    DetailForm detailForm = new DetailForm(code, docId, lineId, txtDocument.Text, requiredQuantity, documentType, status, detailWorking, extraWorking);
                    detailForm.afxd(true);
                    detailForm.afxd(noteText);
                    detailForm.ShowDialog();
                }
            }
        }


        quantity = Math.Abs(quantity);
        price = Math.Abs(price);
        discount = Math.Abs(discount);

        viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), quantity);
        viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
        viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), discount);
        this.SetColumnsFocusable(true, StringTable.ains(1114770103));

        if (e.RowHandle < 0)
        {
            colCode1.OptionsColumn.AllowEdit = true;

        }
        if (e.Valid) isNewRow = false;
    }

    private void viewItems3_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    /// <summary>
    /// Same as viewItems1_InitNewRow, locking the third grid's columns.
    /// </summary>
    private void viewItems3_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)

    {


        string fieldName = string.Empty;
        fieldName = viewItems3.FocusedColumn.FieldName;

        if (e.RowHandle < 0)
        {
            if (!isNewRow)
            {
                if (fieldName.Equals(StringTable.ains(1114773296)))
                {
                    this.SetColumnsFocusable(false, StringTable.ains(1114770103));
                }
                isNewRow = true;

            }
        }
        else
        {
            isNewRow = false;
        }

    }

    /// <summary>
    /// Same as viewItems2_ValidatingEditor, for the third grid; the typed code is replaced by the
    /// looked-up code when found.
    /// </summary>
    private void viewItems3_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {

        int rowHandle = -1;
        string code = string.Empty;
        string itemCode = txtDocument.Text.Trim();
        string fieldName = string.Empty;
        rowHandle = -1;
        code = string.Empty;
        string barcode = string.Empty;
        string itemName = string.Empty;
        string unit = string.Empty;



        string itemKind = string.Empty;
        string itemSubKind = string.Empty;

        decimal price = decimal.Zero;

        itemCode = string.Empty;
        barcode = string.Empty;
        itemName = string.Empty;
        unit = string.Empty;



        itemKind = string.Empty;
        itemSubKind = string.Empty;


        try
        {
            fieldName = viewItems3.FocusedColumn.FieldName;

            rowHandle = viewItems3.GetSelectedRows()[0];
            ValueConverter.ToText(viewItems3.GetRowCellValue(rowHandle, StringTable.ains(1114638846))).ToString();
            ValueConverter.ToText(viewItems3.GetRowCellValue(rowHandle, StringTable.ains(1114773296))).ToString();
            ValueConverter.ToText(viewItems3.GetRowCellValue(rowHandle, StringTable.ains(1114679833))).ToString();

        }
        catch (Exception)
        { }

        if (fieldName.Equals(StringTable.ains(1114773296)))
        {
            try
            {
                code = ValueConverter.ToText(e.Value).Trim();
            }
            catch { }

            if (code.ToString().Equals(string.Empty))
            {
                return;
            }

            if (!isNewRow)
            {
                e.ErrorText = UiHelper.LocalizedText07;
                e.Valid = false;
                return;
            }

            int result = itemLookup.LoadItemFieldsByCode(code, StringTable.ains(1114689285), ref itemCode, ref barcode, ref itemName, ref unit, ref price, ref itemKind, ref itemSubKind);
            if (result == 0 || result == 1)
            {
                currentItem.eia(itemCode);
                currentItem.eic(barcode);
                currentItem.eid(itemName);
                currentItem.eie(unit);
                currentItem.eih(itemKind);
                currentItem.eib(price);
                currentItem.eil(itemSubKind);



                if (result == 0)
                {
                    e.Value = itemCode;
                }
                else
                {
                    e.Value = itemCode;
                }
            }
            else
            {

                SendKeys.Send(StringTable.ains(1114641750));
                SendKeys.Send(StringTable.ains(1114641750));

                e.ErrorText = UiHelper.LocalizedText02;
                e.Value = null;
                e.Valid = false;
            }

        }
    }

    /// <summary>
    /// Same as viewItems2_CellValueChanged, on the third grid and its type key.
    /// </summary>
    private void viewItems3_CellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        object newValue = e.Value;
        decimal quantity = default(decimal),
            price = default(decimal),
            amount = default(decimal);


        string code, unit, status, itemName, itemKind, itemSubKind;
        itemName = string.Empty;
        unit = string.Empty;
        code = string.Empty;
        itemKind = string.Empty;
        status = string.Empty;
        itemSubKind = string.Empty;


        int lineNumber = -1;

        try
        {
            status = viewItems3.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)).ToString();
        }
        catch (Exception)
        { }


        if (e.Column.FieldName.Equals(StringTable.ains(1114773296)))
        {

            code = currentItem.aumi();
            itemName = currentItem.eid();
            unit = currentItem.eie();
            itemKind = currentItem.eih();
            price = currentItem.auml();
            itemSubKind = currentItem.eil();
            currentItem.Clear();


            quantity = Decimal.One;
            try
            {
                quantity = Convert.ToDecimal(viewItems3.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
                lineNumber = Convert.ToInt32(viewItems3.GetRowCellValue(e.RowHandle, StringTable.ains(1114698683)));
            }
            catch (Exception)
            {
            }



            string lineId = string.Empty;
            if (lineNumber <= 0)
            {

                lineCounter++;
                lineId = StringTable.ains(1114678098) + code + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + lineCounter.ToString();

                if (status.Equals(string.Empty))
                {
                    viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642196));
                }
                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114679833), lineId);
                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1115390203), documentId);
                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114663675), locationCode);

                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114645252), itemName);
                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114663655), unit);
                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), quantity);
                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), 0);
                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114760946), 0);
                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114760883), 0);
                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114761076), 0);
                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114760759), 0);
                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114769599), itemKind);
                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114682231), itemSubKind);
                // Tags the row with the third type's key so LoadItems routes it back to this grid.
                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114700248), StringTable.ains(1114770103));
                colCode1.OptionsColumn.AllowEdit = false;
            }
            else
            {

                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114645252), itemName);
                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114663655), unit);
                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), quantity);
                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), 0);
                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114760946), 0);
                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114760883), 0);
                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114761076), 0);
                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114760759), 0);
                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114769599), itemKind);
                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114682231), itemSubKind);
                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114700248), StringTable.ains(1114770103));
            }

            appData.FillRepositoryByQuery(repoUnit3, code);

        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114698715)))
        {
            try
            {
                code = viewItems3.GetRowCellValue(e.RowHandle, StringTable.ains(1114773296)).ToString();
                unit = viewItems3.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)).ToString();
                quantity = Math.Abs(Convert.ToDecimal(newValue));
                price = Convert.ToDecimal(viewItems3.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786)));
                amount = CalculateLineAmount(quantity, price, decimal.Zero, decimal.Zero, decimal.Zero, decimal.Zero);

                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), amount);
                if (!status.Equals(StringTable.ains(1114642196)))
                {
                    viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }

            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114663786)))
        {
            try
            {
                price = Math.Abs(Convert.ToDecimal(newValue));
                quantity = Math.Abs(Convert.ToDecimal(viewItems3.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715))));
                amount = CalculateLineAmount(quantity, price, decimal.Zero, decimal.Zero, decimal.Zero, decimal.Zero);
                viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), amount);
                if (!status.Equals(StringTable.ains(1114642196)))
                {
                    viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
            }
            catch (Exception)
            {
            }

        }

        UpdateTotals();
        totalsDirty = true;
    }

    /// <summary>
    /// Same as viewItems2_CellValueChanging: the price comes from GetItemPrice using the current
    /// quantity.
    /// </summary>
    private void viewItems3_CellValueChanging(object sender, CellValueChangedEventArgs e)
    {

        string code = string.Empty;
        string unit = string.Empty;
        string fieldName = string.Empty;
        decimal price = decimal.Zero;
        decimal quantity = decimal.Zero;
        try
        {
            code = Convert.ToString(viewItems3.GetRowCellValue(e.RowHandle, StringTable.ains(1114773296)));
            quantity = ValueConverter.ToDecimal(viewItems3.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            fieldName = viewItems3.FocusedColumn.FieldName;
        }
        catch (Exception)
        { }

        if (code.Equals(string.Empty))
        {
            return;
        }

        if (fieldName.Equals(StringTable.ains(1114663655)))
        {
            unit = e.Value.ToString();
            price = priceCalculator.GetItemPrice(code, partyCode, unit, quantity, priceCode, rateValue);

            viewItems3.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
        }

    }

    /// <summary>
    /// Same as viewItems2_SelectionChanged, for the third grid and its unit editor.
    /// </summary>
    private void viewItems3_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        int rowHandle = -1;
        string code = string.Empty;
        string kind = string.Empty;

        try
        {
            rowHandle = viewItems3.GetSelectedRows()[0];
            code = viewItems3.GetRowCellValue(rowHandle, StringTable.ains(1114773296)).ToString();
            kind = viewItems3.GetRowCellValue(rowHandle, StringTable.ains(1114769599)).ToString();
        }
        catch (Exception)
        { }


        if (rowHandle < 0)
        {

            colCode3.OptionsColumn.AllowEdit = true;

        }
        else
        {
            colCode3.OptionsColumn.AllowEdit = false;
        }


        if (totalsDirty)
        {
            UpdateTotals();
            totalsDirty = false;

        }


        colCode1.OptionsColumn.AllowEdit = false;
        appData.FillRepositoryByQuery(repoUnit3, code);
    }

    private void viewItems2_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
    {
        if (e.FocusedRowHandle < 0)
        {
            colCode1.OptionsColumn.AllowEdit = true;
        }
        else
        {
            colCode1.OptionsColumn.AllowEdit = false;
        }
    }

    private void viewItems3_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
    {
        if (e.FocusedRowHandle < 0)
        {
            colCode1.OptionsColumn.AllowEdit = true;
        }
        else
        {
            colCode1.OptionsColumn.AllowEdit = false;
        }
    }

    /// <summary>
    /// A negative focused handle means the new-item row, the only place in the first grid where a
    /// code may be typed.
    /// </summary>
    private void viewItems1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
    {
        if (e.FocusedRowHandle < 0)
        {
            colCode1.OptionsColumn.AllowEdit = true;
        }
        else
        {
            colCode1.OptionsColumn.AllowEdit = false;
        }
    }
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }



    /// <summary>
    /// Builds three grids with the same visible order of code, name, quantity, unit, price and
    /// amount, each with its new-item row at the bottom, which is where the negative row handles
    /// seen by InitNewRow and ValidateRow come from. Only the first grid has the factor column.
    /// Every view's events are wired here, btnCancel returns DialogResult.Cancel and serves as
    /// CancelButton, and KeyPreview starts on.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemEntryForm2));
        this.colCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridItems1 = new DevExpress.XtraGrid.GridControl();
        this.viewItems1 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colId1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDocId1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colKind1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colSubKind1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colStatus1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colLocation1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colName1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colQuantity1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repoQuantity1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.colUnit1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repoUnit1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.colPrice1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repoPrice1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.colAmount1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colType1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDefault1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colFactor1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
        this.btnOk = new DevExpress.XtraEditors.SimpleButton();
        this.btnDelete1 = new DevExpress.XtraEditors.SimpleButton();
        this.btnDetails = new DevExpress.XtraEditors.SimpleButton();
        this.lblDocument = new DevExpress.XtraEditors.LabelControl();
        this.txtDocument = new DevExpress.XtraEditors.TextEdit();
        this.txtTotal = new DevExpress.XtraEditors.TextEdit();
        this.lblTotal = new DevExpress.XtraEditors.LabelControl();
        this.txtBalance = new DevExpress.XtraEditors.TextEdit();
        this.lblBalance = new DevExpress.XtraEditors.LabelControl();
        this.gridItems2 = new DevExpress.XtraGrid.GridControl();
        this.viewItems2 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colId2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDocId2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colKind2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colSubKind2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colStatus2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colLocation2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colName2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colQuantity2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repoQuantity2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.colUnit2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repoUnit2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.colPrice2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repoPrice2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.colAmount2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colType2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDefault2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridItems3 = new DevExpress.XtraGrid.GridControl();
        this.viewItems3 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colId3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDocId3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colKind3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colSubKind3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colStatus3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colLocation3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCode3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colName3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colQuantity3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repoQuantity3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.colUnit3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repoUnit3 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.colPrice3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repoPrice3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.colAmount3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colType3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDefault3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.btnDelete2 = new DevExpress.XtraEditors.SimpleButton();
        this.btnDelete3 = new DevExpress.XtraEditors.SimpleButton();
        this.splitMain = new DevExpress.XtraEditors.SplitContainerControl();
        this.splitLower = new DevExpress.XtraEditors.SplitContainerControl();
        this.emptySpace1 = new DevExpress.XtraLayout.EmptySpaceItem();
        this.emptySpace2 = new DevExpress.XtraLayout.EmptySpaceItem();
        ((System.ComponentModel.ISupportInitialize)(this.gridItems1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.viewItems1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoQuantity1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoUnit1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoPrice1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtDocument.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtTotal.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtBalance.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridItems2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.viewItems2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoQuantity2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoUnit2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoPrice2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridItems3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.viewItems3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoQuantity3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoUnit3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoPrice3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitMain)).BeginInit();
        this.splitMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitLower)).BeginInit();
        this.splitLower.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.emptySpace1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.emptySpace2)).BeginInit();
        this.SuspendLayout();
        // 
        // colCode1
        // 
        this.colCode1.AppearanceHeader.Options.UseTextOptions = true;
        this.colCode1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colCode1.Caption = StringTable.ains(1114773829);
        this.colCode1.FieldName = StringTable.ains(1114773296);
        this.colCode1.Name = StringTable.ains(1115593862);
        this.colCode1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colCode1.OptionsFilter.AllowAutoFilter = false;
        this.colCode1.OptionsFilter.AllowFilter = false;
        this.colCode1.Visible = true;
        this.colCode1.VisibleIndex = 0;
        this.colCode1.Width = 78;
        // 
        // gridItems1
        // 
        this.gridItems1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.gridItems1.Location = new System.Drawing.Point(3, 3);
        this.gridItems1.MainView = this.viewItems1;
        this.gridItems1.Name = StringTable.ains(1114775731);
        this.gridItems1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repoQuantity1,
        this.repoUnit1,
        this.repoPrice1});
        this.gridItems1.Size = new System.Drawing.Size(713, 112);
        this.gridItems1.TabIndex = 0;
        this.gridItems1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.viewItems1});
        this.gridItems1.Enter += new EventHandler(this.gridItems1_Enter);
        this.gridItems1.KeyDown += new KeyEventHandler(this.gridItems1_KeyDown);
        this.gridItems1.Leave += new EventHandler(this.gridItems1_Leave);
        // 
        // viewItems1
        // 
        this.viewItems1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colId1,
        this.colDocId1,
        this.colKind1,
        this.colSubKind1,
        this.colStatus1,
        this.colLocation1,
        this.colCode1,
        this.colName1,
        this.colQuantity1,
        this.colUnit1,
        this.colPrice1,
        this.colAmount1,
        this.colType1,
        this.colDefault1,
        this.colFactor1});
        this.viewItems1.GridControl = this.gridItems1;
        this.viewItems1.Name = StringTable.ains(1114686202);
        this.viewItems1.OptionsSelection.MultiSelect = true;
        this.viewItems1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        this.viewItems1.OptionsView.ShowGroupPanel = false;
        this.viewItems1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.viewItems1_PopupMenuShowing);
        this.viewItems1.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.viewItems1_SelectionChanged);
        this.viewItems1.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.viewItems1_InitNewRow);
        this.viewItems1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewItems1_FocusedRowChanged);
        this.viewItems1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.viewItems1_CellValueChanged);
        this.viewItems1.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.viewItems1_CellValueChanging);
        this.viewItems1.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.viewItems1_InvalidRowException);
        this.viewItems1.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.viewItems1_ValidateRow);
        this.viewItems1.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.viewItems1_RowUpdated);
        this.viewItems1.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.viewItems1_ValidatingEditor);
        // 
        // colId1
        // 
        this.colId1.Caption = StringTable.ains(1114679833);
        this.colId1.FieldName = StringTable.ains(1114679833);
        this.colId1.Name = StringTable.ains(1114644439);
        this.colId1.Width = 20;
        // 
        // colDocId1
        // 
        this.colDocId1.Caption = StringTable.ains(1115390203);
        this.colDocId1.FieldName = StringTable.ains(1115390203);
        this.colDocId1.Name = StringTable.ains(1115593890);
        this.colDocId1.Width = 62;
        // 
        // colKind1
        // 
        this.colKind1.Caption = StringTable.ains(1114769599);
        this.colKind1.FieldName = StringTable.ains(1114769599);
        this.colKind1.Name = StringTable.ains(1115594068);
        // 
        // colSubKind1
        // 
        this.colSubKind1.Caption = StringTable.ains(1114682231);
        this.colSubKind1.FieldName = StringTable.ains(1114682231);
        this.colSubKind1.Name = StringTable.ains(1115594052);
        // 
        // colStatus1
        // 
        this.colStatus1.AppearanceHeader.Options.UseTextOptions = true;
        this.colStatus1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colStatus1.Caption = StringTable.ains(1114638846);
        this.colStatus1.FieldName = StringTable.ains(1114638846);
        this.colStatus1.Name = StringTable.ains(1114795523);
        this.colStatus1.Width = 25;
        // 
        // colLocation1
        // 
        this.colLocation1.AppearanceHeader.Options.UseTextOptions = true;
        this.colLocation1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colLocation1.Caption = StringTable.ains(1114663675);
        this.colLocation1.FieldName = StringTable.ains(1114663675);
        this.colLocation1.Name = StringTable.ains(1114737449);
        this.colLocation1.Width = 25;
        // 
        // colName1
        // 
        this.colName1.AppearanceHeader.Options.UseTextOptions = true;
        this.colName1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colName1.Caption = StringTable.ains(1114775808);
        this.colName1.FieldName = StringTable.ains(1114645252);
        this.colName1.Name = StringTable.ains(1114775862);
        this.colName1.OptionsColumn.AllowEdit = false;
        this.colName1.OptionsColumn.AllowFocus = false;
        this.colName1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colName1.OptionsColumn.ReadOnly = true;
        this.colName1.OptionsFilter.AllowAutoFilter = false;
        this.colName1.OptionsFilter.AllowFilter = false;
        this.colName1.Visible = true;
        this.colName1.VisibleIndex = 1;
        this.colName1.Width = 166;
        // 
        // colQuantity1
        // 
        this.colQuantity1.AppearanceHeader.Options.UseTextOptions = true;
        this.colQuantity1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colQuantity1.Caption = StringTable.ains(1114698715);
        this.colQuantity1.ColumnEdit = this.repoQuantity1;
        this.colQuantity1.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.colQuantity1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colQuantity1.FieldName = StringTable.ains(1114698715);
        this.colQuantity1.Name = StringTable.ains(1115594098);
        this.colQuantity1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colQuantity1.OptionsFilter.AllowAutoFilter = false;
        this.colQuantity1.OptionsFilter.AllowFilter = false;
        this.colQuantity1.Visible = true;
        this.colQuantity1.VisibleIndex = 2;
        this.colQuantity1.Width = 62;
        // 
        // repoQuantity1
        // 
        this.repoQuantity1.AutoHeight = false;
        this.repoQuantity1.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.repoQuantity1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.repoQuantity1.Mask.EditMask = StringTable.ains(1114674954);
        this.repoQuantity1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.repoQuantity1.Name = StringTable.ains(1114776007);
        // 
        // colUnit1
        // 
        this.colUnit1.AppearanceHeader.Options.UseTextOptions = true;
        this.colUnit1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colUnit1.Caption = StringTable.ains(1114663655);
        this.colUnit1.ColumnEdit = this.repoUnit1;
        this.colUnit1.FieldName = StringTable.ains(1114663655);
        this.colUnit1.Name = StringTable.ains(1114737553);
        this.colUnit1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colUnit1.OptionsFilter.AllowAutoFilter = false;
        this.colUnit1.OptionsFilter.AllowFilter = false;
        this.colUnit1.Visible = true;
        this.colUnit1.VisibleIndex = 3;
        this.colUnit1.Width = 72;
        // 
        // repoUnit1
        // 
        this.repoUnit1.AutoHeight = false;
        this.repoUnit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repoUnit1.Name = StringTable.ains(1114757561);
        // 
        // colPrice1
        // 
        this.colPrice1.AppearanceHeader.Options.UseTextOptions = true;
        this.colPrice1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colPrice1.Caption = StringTable.ains(1114663786);
        this.colPrice1.ColumnEdit = this.repoPrice1;
        this.colPrice1.FieldName = StringTable.ains(1114663786);
        this.colPrice1.Name = StringTable.ains(1114737540);
        this.colPrice1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colPrice1.OptionsFilter.AllowAutoFilter = false;
        this.colPrice1.OptionsFilter.AllowFilter = false;
        this.colPrice1.Visible = true;
        this.colPrice1.VisibleIndex = 4;
        this.colPrice1.Width = 96;
        // 
        // repoPrice1
        // 
        this.repoPrice1.AutoHeight = false;
        this.repoPrice1.Name = StringTable.ains(1115594013);
        // 
        // colAmount1
        // 
        this.colAmount1.AppearanceHeader.Options.UseTextOptions = true;
        this.colAmount1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colAmount1.Caption = StringTable.ains(1114637804);
        this.colAmount1.FieldName = StringTable.ains(1114637804);
        this.colAmount1.Name = StringTable.ains(1114760734);
        this.colAmount1.OptionsColumn.AllowEdit = false;
        this.colAmount1.OptionsColumn.AllowFocus = false;
        this.colAmount1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colAmount1.OptionsColumn.ReadOnly = true;
        this.colAmount1.OptionsFilter.AllowAutoFilter = false;
        this.colAmount1.OptionsFilter.AllowFilter = false;
        this.colAmount1.Visible = true;
        this.colAmount1.VisibleIndex = 5;
        this.colAmount1.Width = 100;
        // 
        // colType1
        // 
        this.colType1.Caption = StringTable.ains(1114700248);
        this.colType1.FieldName = StringTable.ains(1114700248);
        this.colType1.Name = StringTable.ains(1114737590);
        // 
        // colDefault1
        // 
        this.colDefault1.Caption = StringTable.ains(1115593996);
        this.colDefault1.FieldName = StringTable.ains(1115525084);
        this.colDefault1.Name = StringTable.ains(1115593996);
        // 
        // colFactor1
        // 
        this.colFactor1.Caption = StringTable.ains(1115377033);
        this.colFactor1.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.colFactor1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colFactor1.FieldName = StringTable.ains(1115372093);
        this.colFactor1.Name = StringTable.ains(1115377084);
        this.colFactor1.OptionsColumn.AllowEdit = false;
        this.colFactor1.OptionsColumn.ReadOnly = true;
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114677104))));
        this.btnCancel.Location = new System.Drawing.Point(641, 545);
        this.btnCancel.Name = StringTable.ains(1114677093);
        this.btnCancel.Size = new System.Drawing.Size(84, 24);
        this.btnCancel.TabIndex = 8;
        this.btnCancel.Text = StringTable.ains(1114686952);
        this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
        // 
        // btnOk
        // 
        this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnOk.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114684967))));
        this.btnOk.Location = new System.Drawing.Point(552, 545);
        this.btnOk.Name = StringTable.ains(1114676547);
        this.btnOk.Size = new System.Drawing.Size(84, 24);
        this.btnOk.TabIndex = 7;
        this.btnOk.Text = StringTable.ains(1114676595);
        this.btnOk.Click += new EventHandler(this.btnOk_Click);
        // 
        // btnDelete1
        // 
        this.btnDelete1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btnDelete1.Location = new System.Drawing.Point(3, 121);
        this.btnDelete1.Name = StringTable.ains(1114641730);
        this.btnDelete1.Size = new System.Drawing.Size(81, 23);
        this.btnDelete1.TabIndex = 1;
        this.btnDelete1.TabStop = false;
        this.btnDelete1.Text = StringTable.ains(1114641783);
        this.btnDelete1.Click += new EventHandler(this.btnDelete1_Click);
        // 
        // btnDetails
        // 
        this.btnDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btnDetails.Location = new System.Drawing.Point(90, 121);
        this.btnDetails.Name = StringTable.ains(1115376830);
        this.btnDetails.Size = new System.Drawing.Size(81, 23);
        this.btnDetails.TabIndex = 2;
        this.btnDetails.TabStop = false;
        this.btnDetails.Text = StringTable.ains(1114986427);
        this.btnDetails.Click += new EventHandler(this.btnDetails_Click);
        // 
        // lblDocument
        // 
        this.lblDocument.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblDocument.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblDocument.Location = new System.Drawing.Point(17, 15);
        this.lblDocument.Name = StringTable.ains(1114757262);
        this.lblDocument.Size = new System.Drawing.Size(76, 13);
        this.lblDocument.TabIndex = 0;
        this.lblDocument.Text = StringTable.ains(1114700705);
        // 
        // txtDocument
        // 
        this.txtDocument.Location = new System.Drawing.Point(99, 12);
        this.txtDocument.Name = StringTable.ains(1114701069);
        this.txtDocument.Properties.ReadOnly = true;
        this.txtDocument.Properties.ValidateOnEnterKey = true;
        this.txtDocument.Size = new System.Drawing.Size(139, 20);
        this.txtDocument.TabIndex = 1;
        this.txtDocument.TabStop = false;
        // 
        // txtTotal
        // 
        this.txtTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.txtTotal.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.txtTotal.Location = new System.Drawing.Point(600, 493);
        this.txtTotal.Name = StringTable.ains(1114645490);
        this.txtTotal.Properties.Appearance.Options.UseTextOptions = true;
        this.txtTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.txtTotal.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.txtTotal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.txtTotal.Properties.Mask.EditMask = StringTable.ains(1114674954);
        this.txtTotal.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.txtTotal.Properties.ReadOnly = true;
        this.txtTotal.Size = new System.Drawing.Size(125, 20);
        this.txtTotal.TabIndex = 4;
        this.txtTotal.TabStop = false;
        // 
        // lblTotal
        // 
        this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.lblTotal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblTotal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblTotal.Location = new System.Drawing.Point(437, 496);
        this.lblTotal.Name = StringTable.ains(1115594037);
        this.lblTotal.Size = new System.Drawing.Size(157, 13);
        this.lblTotal.TabIndex = 3;
        this.lblTotal.Text = StringTable.ains(1115594201);
        // 
        // txtBalance
        // 
        this.txtBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.txtBalance.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.txtBalance.Location = new System.Drawing.Point(600, 519);
        this.txtBalance.Name = StringTable.ains(1115594234);
        this.txtBalance.Properties.Appearance.Options.UseTextOptions = true;
        this.txtBalance.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.txtBalance.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.txtBalance.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.txtBalance.Properties.Mask.EditMask = StringTable.ains(1114674954);
        this.txtBalance.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.txtBalance.Size = new System.Drawing.Size(125, 20);
        this.txtBalance.TabIndex = 6;
        this.txtBalance.TabStop = false;
        // 
        // lblBalance
        // 
        this.lblBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.lblBalance.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblBalance.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblBalance.Location = new System.Drawing.Point(532, 522);
        this.lblBalance.Name = StringTable.ains(1115594219);
        this.lblBalance.Size = new System.Drawing.Size(62, 13);
        this.lblBalance.TabIndex = 5;
        this.lblBalance.Text = StringTable.ains(1114778917);
        // 
        // gridItems2
        // 
        this.gridItems2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.gridItems2.Location = new System.Drawing.Point(3, 3);
        this.gridItems2.MainView = this.viewItems2;
        this.gridItems2.Name = StringTable.ains(1115594213);
        this.gridItems2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repoQuantity2,
        this.repoUnit2,
        this.repoPrice2});
        this.gridItems2.Size = new System.Drawing.Size(713, 95);
        this.gridItems2.TabIndex = 1;
        this.gridItems2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.viewItems2});
        this.gridItems2.Enter += new EventHandler(this.gridItems2_Enter);
        this.gridItems2.KeyDown += new KeyEventHandler(this.gridItems2_KeyDown);
        this.gridItems2.Leave += new EventHandler(this.gridItems2_Leave);
        // 
        // viewItems2
        // 
        this.viewItems2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colId2,
        this.colDocId2,
        this.colKind2,
        this.colSubKind2,
        this.colStatus2,
        this.colLocation2,
        this.colCode2,
        this.colName2,
        this.colQuantity2,
        this.colUnit2,
        this.colPrice2,
        this.colAmount2,
        this.colType2,
        this.colDefault2});
        this.viewItems2.GridControl = this.gridItems2;
        this.viewItems2.Name = StringTable.ains(1115594120);
        this.viewItems2.OptionsSelection.MultiSelect = true;
        this.viewItems2.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        this.viewItems2.OptionsView.ShowGroupPanel = false;
        this.viewItems2.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.viewItems2_PopupMenuShowing);
        this.viewItems2.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.viewItems2_SelectionChanged);
        this.viewItems2.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.viewItems2_InitNewRow);
        this.viewItems2.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewItems2_FocusedRowChanged);
        this.viewItems2.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.viewItems2_CellValueChanged);
        this.viewItems2.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.viewItems2_CellValueChanging);
        this.viewItems2.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.viewItems2_InvalidRowException);
        this.viewItems2.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.viewItems2_ValidateRow);
        this.viewItems2.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.viewItems2_RowUpdated);
        this.viewItems2.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.viewItems2_ValidatingEditor);
        // 
        // colId2
        // 
        this.colId2.Caption = StringTable.ains(1114679833);
        this.colId2.FieldName = StringTable.ains(1114679833);
        this.colId2.Name = StringTable.ains(1115594168);
        this.colId2.Width = 20;
        // 
        // colDocId2
        // 
        this.colDocId2.Caption = StringTable.ains(1115390203);
        this.colDocId2.FieldName = StringTable.ains(1115390203);
        this.colDocId2.Name = StringTable.ains(1115594159);
        this.colDocId2.Width = 62;
        // 
        // colKind2
        // 
        this.colKind2.Caption = StringTable.ains(1114769599);
        this.colKind2.FieldName = StringTable.ains(1114769599);
        this.colKind2.Name = StringTable.ains(1115593289);
        // 
        // colSubKind2
        // 
        this.colSubKind2.Caption = StringTable.ains(1114682231);
        this.colSubKind2.FieldName = StringTable.ains(1114682231);
        this.colSubKind2.Name = StringTable.ains(1115593342);
        // 
        // colStatus2
        // 
        this.colStatus2.AppearanceHeader.Options.UseTextOptions = true;
        this.colStatus2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colStatus2.Caption = StringTable.ains(1114638846);
        this.colStatus2.FieldName = StringTable.ains(1114638846);
        this.colStatus2.Name = StringTable.ains(1115593313);
        this.colStatus2.Width = 25;
        // 
        // colLocation2
        // 
        this.colLocation2.AppearanceHeader.Options.UseTextOptions = true;
        this.colLocation2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colLocation2.Caption = StringTable.ains(1114663675);
        this.colLocation2.FieldName = StringTable.ains(1114663675);
        this.colLocation2.Name = StringTable.ains(1115593238);
        this.colLocation2.Width = 25;
        // 
        // colCode2
        // 
        this.colCode2.AppearanceHeader.Options.UseTextOptions = true;
        this.colCode2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colCode2.Caption = StringTable.ains(1114773829);
        this.colCode2.FieldName = StringTable.ains(1114773296);
        this.colCode2.Name = StringTable.ains(1115593277);
        this.colCode2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colCode2.OptionsFilter.AllowAutoFilter = false;
        this.colCode2.OptionsFilter.AllowFilter = false;
        this.colCode2.Visible = true;
        this.colCode2.VisibleIndex = 0;
        this.colCode2.Width = 78;
        // 
        // colName2
        // 
        this.colName2.AppearanceHeader.Options.UseTextOptions = true;
        this.colName2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colName2.Caption = StringTable.ains(1114779266);
        this.colName2.FieldName = StringTable.ains(1114645252);
        this.colName2.Name = StringTable.ains(1115593435);
        this.colName2.OptionsColumn.AllowEdit = false;
        this.colName2.OptionsColumn.AllowFocus = false;
        this.colName2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colName2.OptionsColumn.ReadOnly = true;
        this.colName2.OptionsFilter.AllowAutoFilter = false;
        this.colName2.OptionsFilter.AllowFilter = false;
        this.colName2.Visible = true;
        this.colName2.VisibleIndex = 1;
        this.colName2.Width = 166;
        // 
        // colQuantity2
        // 
        this.colQuantity2.AppearanceHeader.Options.UseTextOptions = true;
        this.colQuantity2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colQuantity2.Caption = StringTable.ains(1114698715);
        this.colQuantity2.ColumnEdit = this.repoQuantity2;
        this.colQuantity2.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.colQuantity2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colQuantity2.FieldName = StringTable.ains(1114698715);
        this.colQuantity2.Name = StringTable.ains(1115593410);
        this.colQuantity2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colQuantity2.OptionsFilter.AllowAutoFilter = false;
        this.colQuantity2.OptionsFilter.AllowFilter = false;
        this.colQuantity2.Visible = true;
        this.colQuantity2.VisibleIndex = 2;
        this.colQuantity2.Width = 62;
        // 
        // repoQuantity2
        // 
        this.repoQuantity2.AutoHeight = false;
        this.repoQuantity2.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.repoQuantity2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.repoQuantity2.Mask.EditMask = StringTable.ains(1114674954);
        this.repoQuantity2.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.repoQuantity2.Name = StringTable.ains(1115593442);
        // 
        // colUnit2
        // 
        this.colUnit2.AppearanceHeader.Options.UseTextOptions = true;
        this.colUnit2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colUnit2.Caption = StringTable.ains(1114663655);
        this.colUnit2.ColumnEdit = this.repoUnit2;
        this.colUnit2.FieldName = StringTable.ains(1114663655);
        this.colUnit2.Name = StringTable.ains(1115593359);
        this.colUnit2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colUnit2.OptionsFilter.AllowAutoFilter = false;
        this.colUnit2.OptionsFilter.AllowFilter = false;
        this.colUnit2.Visible = true;
        this.colUnit2.VisibleIndex = 3;
        this.colUnit2.Width = 72;
        // 
        // repoUnit2
        // 
        this.repoUnit2.AutoHeight = false;
        this.repoUnit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repoUnit2.Name = StringTable.ains(1114779398);
        // 
        // colPrice2
        // 
        this.colPrice2.AppearanceHeader.Options.UseTextOptions = true;
        this.colPrice2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colPrice2.Caption = StringTable.ains(1114663786);
        this.colPrice2.ColumnEdit = this.repoPrice2;
        this.colPrice2.FieldName = StringTable.ains(1114663786);
        this.colPrice2.Name = StringTable.ains(1115593396);
        this.colPrice2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colPrice2.OptionsFilter.AllowAutoFilter = false;
        this.colPrice2.OptionsFilter.AllowFilter = false;
        this.colPrice2.Visible = true;
        this.colPrice2.VisibleIndex = 4;
        this.colPrice2.Width = 96;
        // 
        // repoPrice2
        // 
        this.repoPrice2.AutoHeight = false;
        this.repoPrice2.Name = StringTable.ains(1115593560);
        // 
        // colAmount2
        // 
        this.colAmount2.AppearanceHeader.Options.UseTextOptions = true;
        this.colAmount2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colAmount2.Caption = StringTable.ains(1114637804);
        this.colAmount2.FieldName = StringTable.ains(1114637804);
        this.colAmount2.Name = StringTable.ains(1115593545);
        this.colAmount2.OptionsColumn.AllowEdit = false;
        this.colAmount2.OptionsColumn.AllowFocus = false;
        this.colAmount2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colAmount2.OptionsColumn.ReadOnly = true;
        this.colAmount2.OptionsFilter.AllowAutoFilter = false;
        this.colAmount2.OptionsFilter.AllowFilter = false;
        this.colAmount2.Visible = true;
        this.colAmount2.VisibleIndex = 5;
        this.colAmount2.Width = 100;
        // 
        // colType2
        // 
        this.colType2.Caption = StringTable.ains(1114700248);
        this.colType2.FieldName = StringTable.ains(1114700248);
        this.colType2.Name = StringTable.ains(1115593597);
        // 
        // colDefault2
        // 
        this.colDefault2.Caption = StringTable.ains(1115593569);
        this.colDefault2.FieldName = StringTable.ains(1115525084);
        this.colDefault2.Name = StringTable.ains(1115593569);
        // 
        // gridItems3
        // 
        this.gridItems3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.gridItems3.Location = new System.Drawing.Point(3, 2);
        this.gridItems3.MainView = this.viewItems3;
        this.gridItems3.Name = StringTable.ains(1115593484);
        this.gridItems3.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repoQuantity3,
        this.repoUnit3,
        this.repoPrice3});
        this.gridItems3.Size = new System.Drawing.Size(713, 83);
        this.gridItems3.TabIndex = 0;
        this.gridItems3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.viewItems3});
        this.gridItems3.Enter += new EventHandler(this.gridItems3_Enter);
        this.gridItems3.KeyDown += new KeyEventHandler(this.gridItems3_KeyDown);
        this.gridItems3.Leave += new EventHandler(this.gridItems3_Leave);
        // 
        // viewItems3
        // 
        this.viewItems3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colId3,
        this.colDocId3,
        this.colKind3,
        this.colSubKind3,
        this.colStatus3,
        this.colLocation3,
        this.colCode3,
        this.colName3,
        this.colQuantity3,
        this.colUnit3,
        this.colPrice3,
        this.colAmount3,
        this.colType3,
        this.colDefault3});
        this.viewItems3.GridControl = this.gridItems3;
        this.viewItems3.Name = StringTable.ains(1114778729);
        this.viewItems3.OptionsSelection.MultiSelect = true;
        this.viewItems3.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        this.viewItems3.OptionsView.ShowGroupPanel = false;
        this.viewItems3.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.viewItems3_PopupMenuShowing);
        this.viewItems3.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.viewItems3_SelectionChanged);
        this.viewItems3.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.viewItems3_InitNewRow);
        this.viewItems3.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewItems3_FocusedRowChanged);
        this.viewItems3.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.viewItems3_CellValueChanged);
        this.viewItems3.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.viewItems3_CellValueChanging);
        this.viewItems3.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.viewItems3_InvalidRowException);
        this.viewItems3.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.viewItems3_ValidateRow);
        this.viewItems3.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.viewItems3_RowUpdated);
        this.viewItems3.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.viewItems3_ValidatingEditor);
        // 
        // colId3
        // 
        this.colId3.Caption = StringTable.ains(1114679833);
        this.colId3.FieldName = StringTable.ains(1114679833);
        this.colId3.Name = StringTable.ains(1115593535);
        this.colId3.Width = 20;
        // 
        // colDocId3
        // 
        this.colDocId3.Caption = StringTable.ains(1115390203);
        this.colDocId3.FieldName = StringTable.ains(1115390203);
        this.colDocId3.Name = StringTable.ains(1115593510);
        this.colDocId3.Width = 62;
        // 
        // colKind3
        // 
        this.colKind3.Caption = StringTable.ains(1114769599);
        this.colKind3.FieldName = StringTable.ains(1114769599);
        this.colKind3.Name = StringTable.ains(1115593677);
        // 
        // colSubKind3
        // 
        this.colSubKind3.Caption = StringTable.ains(1114682231);
        this.colSubKind3.FieldName = StringTable.ains(1114682231);
        this.colSubKind3.Name = StringTable.ains(1115593714);
        // 
        // colStatus3
        // 
        this.colStatus3.AppearanceHeader.Options.UseTextOptions = true;
        this.colStatus3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colStatus3.Caption = StringTable.ains(1114638846);
        this.colStatus3.FieldName = StringTable.ains(1114638846);
        this.colStatus3.Name = StringTable.ains(1115593701);
        this.colStatus3.Width = 25;
        // 
        // colLocation3
        // 
        this.colLocation3.AppearanceHeader.Options.UseTextOptions = true;
        this.colLocation3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colLocation3.Caption = StringTable.ains(1114663675);
        this.colLocation3.FieldName = StringTable.ains(1114663675);
        this.colLocation3.Name = StringTable.ains(1115593610);
        this.colLocation3.Width = 25;
        // 
        // colCode3
        // 
        this.colCode3.AppearanceHeader.Options.UseTextOptions = true;
        this.colCode3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colCode3.Caption = StringTable.ains(1114773829);
        this.colCode3.FieldName = StringTable.ains(1114773296);
        this.colCode3.Name = StringTable.ains(1115593649);
        this.colCode3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colCode3.OptionsFilter.AllowAutoFilter = false;
        this.colCode3.OptionsFilter.AllowFilter = false;
        this.colCode3.Visible = true;
        this.colCode3.VisibleIndex = 0;
        this.colCode3.Width = 78;
        // 
        // colName3
        // 
        this.colName3.AppearanceHeader.Options.UseTextOptions = true;
        this.colName3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colName3.Caption = StringTable.ains(1114778832);
        this.colName3.FieldName = StringTable.ains(1114645252);
        this.colName3.Name = StringTable.ains(1115592799);
        this.colName3.OptionsColumn.AllowEdit = false;
        this.colName3.OptionsColumn.AllowFocus = false;
        this.colName3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colName3.OptionsColumn.ReadOnly = true;
        this.colName3.OptionsFilter.AllowAutoFilter = false;
        this.colName3.OptionsFilter.AllowFilter = false;
        this.colName3.Visible = true;
        this.colName3.VisibleIndex = 1;
        this.colName3.Width = 166;
        // 
        // colQuantity3
        // 
        this.colQuantity3.AppearanceHeader.Options.UseTextOptions = true;
        this.colQuantity3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colQuantity3.Caption = StringTable.ains(1114698715);
        this.colQuantity3.ColumnEdit = this.repoQuantity3;
        this.colQuantity3.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.colQuantity3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colQuantity3.FieldName = StringTable.ains(1114698715);
        this.colQuantity3.Name = StringTable.ains(1115592774);
        this.colQuantity3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colQuantity3.OptionsFilter.AllowAutoFilter = false;
        this.colQuantity3.OptionsFilter.AllowFilter = false;
        this.colQuantity3.Visible = true;
        this.colQuantity3.VisibleIndex = 2;
        this.colQuantity3.Width = 62;
        // 
        // repoQuantity3
        // 
        this.repoQuantity3.AutoHeight = false;
        this.repoQuantity3.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.repoQuantity3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.repoQuantity3.Mask.EditMask = StringTable.ains(1114674954);
        this.repoQuantity3.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.repoQuantity3.Name = StringTable.ains(1114773979);
        // 
        // colUnit3
        // 
        this.colUnit3.AppearanceHeader.Options.UseTextOptions = true;
        this.colUnit3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colUnit3.Caption = StringTable.ains(1114663655);
        this.colUnit3.ColumnEdit = this.repoUnit3;
        this.colUnit3.FieldName = StringTable.ains(1114663655);
        this.colUnit3.Name = StringTable.ains(1115592806);
        this.colUnit3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colUnit3.OptionsFilter.AllowAutoFilter = false;
        this.colUnit3.OptionsFilter.AllowFilter = false;
        this.colUnit3.Visible = true;
        this.colUnit3.VisibleIndex = 3;
        this.colUnit3.Width = 72;
        // 
        // repoUnit3
        // 
        this.repoUnit3.AutoHeight = false;
        this.repoUnit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repoUnit3.Name = StringTable.ains(1114773957);
        // 
        // colPrice3
        // 
        this.colPrice3.AppearanceHeader.Options.UseTextOptions = true;
        this.colPrice3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colPrice3.Caption = StringTable.ains(1114663786);
        this.colPrice3.ColumnEdit = this.repoPrice3;
        this.colPrice3.FieldName = StringTable.ains(1114663786);
        this.colPrice3.Name = StringTable.ains(1115592715);
        this.colPrice3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colPrice3.OptionsFilter.AllowAutoFilter = false;
        this.colPrice3.OptionsFilter.AllowFilter = false;
        this.colPrice3.Visible = true;
        this.colPrice3.VisibleIndex = 4;
        this.colPrice3.Width = 96;
        // 
        // repoPrice3
        // 
        this.repoPrice3.AutoHeight = false;
        this.repoPrice3.Name = StringTable.ains(1115592767);
        // 
        // colAmount3
        // 
        this.colAmount3.AppearanceHeader.Options.UseTextOptions = true;
        this.colAmount3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colAmount3.Caption = StringTable.ains(1114637804);
        this.colAmount3.FieldName = StringTable.ains(1114637804);
        this.colAmount3.Name = StringTable.ains(1115592736);
        this.colAmount3.OptionsColumn.AllowEdit = false;
        this.colAmount3.OptionsColumn.AllowFocus = false;
        this.colAmount3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colAmount3.OptionsColumn.ReadOnly = true;
        this.colAmount3.OptionsFilter.AllowAutoFilter = false;
        this.colAmount3.OptionsFilter.AllowFilter = false;
        this.colAmount3.Visible = true;
        this.colAmount3.VisibleIndex = 5;
        this.colAmount3.Width = 100;
        // 
        // colType3
        // 
        this.colType3.Caption = StringTable.ains(1114700248);
        this.colType3.FieldName = StringTable.ains(1114700248);
        this.colType3.Name = StringTable.ains(1115592916);
        // 
        // colDefault3
        // 
        this.colDefault3.Caption = StringTable.ains(1115592952);
        this.colDefault3.FieldName = StringTable.ains(1115525084);
        this.colDefault3.Name = StringTable.ains(1115592952);
        // 
        // btnDelete2
        // 
        this.btnDelete2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btnDelete2.Location = new System.Drawing.Point(3, 104);
        this.btnDelete2.Name = StringTable.ains(1115592931);
        this.btnDelete2.Size = new System.Drawing.Size(81, 23);
        this.btnDelete2.TabIndex = 0;
        this.btnDelete2.TabStop = false;
        this.btnDelete2.Text = StringTable.ains(1114641783);
        this.btnDelete2.Click += new EventHandler(this.btnDelete2_Click);
        // 
        // btnDelete3
        // 
        this.btnDelete3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btnDelete3.Location = new System.Drawing.Point(3, 91);
        this.btnDelete3.Name = StringTable.ains(1115592842);
        this.btnDelete3.Size = new System.Drawing.Size(81, 23);
        this.btnDelete3.TabIndex = 1;
        this.btnDelete3.TabStop = false;
        this.btnDelete3.Text = StringTable.ains(1114641783);
        this.btnDelete3.Click += new EventHandler(this.btnDelete3_Click);
        // 
        // splitMain
        // 
        this.splitMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.splitMain.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
        this.splitMain.Horizontal = false;
        this.splitMain.Location = new System.Drawing.Point(6, 38);
        this.splitMain.Name = StringTable.ains(1115592881);
        this.splitMain.Panel1.Controls.Add(this.gridItems1);
        this.splitMain.Panel1.Controls.Add(this.btnDetails);
        this.splitMain.Panel1.Controls.Add(this.btnDelete1);
        this.splitMain.Panel1.Text = StringTable.ains(1114653220);
        this.splitMain.Panel2.Controls.Add(this.splitLower);
        this.splitMain.Panel2.Text = StringTable.ains(1114653393);
        this.splitMain.Size = new System.Drawing.Size(719, 452);
        this.splitMain.SplitterPosition = 277;
        this.splitMain.TabIndex = 2;
        this.splitMain.Text = StringTable.ains(1114779147);
        // 
        // splitLower
        // 
        this.splitLower.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitLower.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
        this.splitLower.Horizontal = false;
        this.splitLower.Location = new System.Drawing.Point(0, 0);
        this.splitLower.Name = StringTable.ains(1114775703);
        this.splitLower.Panel1.Controls.Add(this.gridItems2);
        this.splitLower.Panel1.Controls.Add(this.btnDelete2);
        this.splitLower.Panel1.Text = StringTable.ains(1114653220);
        this.splitLower.Panel2.Controls.Add(this.gridItems3);
        this.splitLower.Panel2.Controls.Add(this.btnDelete3);
        this.splitLower.Panel2.Text = StringTable.ains(1114653393);
        this.splitLower.Size = new System.Drawing.Size(719, 277);
        this.splitLower.SplitterPosition = 121;
        this.splitLower.TabIndex = 0;
        this.splitLower.Text = StringTable.ains(1115593054);
        // 
        // emptySpace1
        // 
        this.emptySpace1.AllowHotTrack = false;
        this.emptySpace1.CustomizationFormText = StringTable.ains(1115593083);
        this.emptySpace1.Location = new System.Drawing.Point(0, 10);
        this.emptySpace1.Name = StringTable.ains(1115593083);
        this.emptySpace1.Size = new System.Drawing.Size(248, 15);
        this.emptySpace1.Text = StringTable.ains(1115593083);
        this.emptySpace1.TextSize = new System.Drawing.Size(0, 0);
        // 
        // emptySpace2
        // 
        this.emptySpace2.AllowHotTrack = false;
        this.emptySpace2.CustomizationFormText = StringTable.ains(1115593057);
        this.emptySpace2.Location = new System.Drawing.Point(0, 0);
        this.emptySpace2.Name = StringTable.ains(1115593057);
        this.emptySpace2.Size = new System.Drawing.Size(248, 10);
        this.emptySpace2.Text = StringTable.ains(1115593057);
        this.emptySpace2.TextSize = new System.Drawing.Size(0, 0);
        // 
        // ItemEntryForm2
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(734, 581);
        this.Controls.Add(this.splitMain);
        this.Controls.Add(this.txtBalance);
        this.Controls.Add(this.lblBalance);
        this.Controls.Add(this.txtTotal);
        this.Controls.Add(this.lblTotal);
        this.Controls.Add(this.lblDocument);
        this.Controls.Add(this.txtDocument);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnOk);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.ains(1114676726))));
        this.KeyPreview = true;
        this.MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size(750, 619);
        this.Name = StringTable.ains(1115592983);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringTable.ains(1114643462);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
        this.Load += new System.EventHandler(this.Form_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
        ((System.ComponentModel.ISupportInitialize)(this.gridItems1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.viewItems1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoQuantity1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoUnit1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoPrice1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtDocument.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtTotal.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtBalance.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridItems2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.viewItems2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoQuantity2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoUnit2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoPrice2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridItems3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.viewItems3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoQuantity3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoUnit3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoPrice3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitMain)).EndInit();
        this.splitMain.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitLower)).EndInit();
        this.splitLower.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.emptySpace1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.emptySpace2)).EndInit();
        this.ResumeLayout(false);

    }


}
