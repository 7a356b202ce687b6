/*
 * Keeps the line-item grid, its totals and the form's close and shortcut behaviour in step with
 * user edits on a document-entry form. HandleCellValueChanged either fills a whole row from
 * detailPanel's current values or recomputes the line amount and rate amount from the quantity,
 * price, discount and rate stored in the row. It then sets a status marker on the row and calls
 * RecalculateTotals. HandleValidateRow rejects rows with an empty key column, makes quantity,
 * price and discount non-negative, and uses up the pendingDetailPrompt flag. The discount branch
 * sets isGridLoaded, which makes the next HandleRecalcUnlessSuppressed call skip its
 * recalculation, and the remaining handlers mostly call ReturnToEditMode and/or RecalculateTotals.
 */
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Resources;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using MRG.Controls.UI;

using Ionic.Zip;
using Npgsql;

public sealed partial class AccrualForm2 : XtraForm
{

    /// <summary>
    /// Reacts to one changed cell by branching on the column's field name. Only the branch for the
    /// edited column runs, and every branch works on the same row handle. Any exception inside a
    /// branch's try is swallowed, so a failed conversion leaves the row partly updated, but totals
    /// are still recalculated below.
    /// </summary>
    private void HandleCellValueChanged(object @as, CellValueChangedEventArgs by)
    {
        decimal _sql02, _sql04;
        string _sql23;

        decimal _sql05, _sql06, _sql07, _sql08;
        string _sql10;
        // Holds the entered value as typed; the numeric branches take its absolute value, so an
        // entry of -3 is treated as 3.
        object _sql11    = by.Value;

        _sql05       = 0;
        _sql06       = 0;
        _sql08       = 0;
        _sql04       = 0;
        _sql02       = 0;

        string _sql12, _sql15;
        int _sql27;

        string _sql14   = string.Empty;
        _sql15          = string.Empty;
        _sql12          = string.Empty;
        string _sql16   = string.Empty;
        string _sql17   = string.Empty;
        string _sql18   = string.Empty;
        string _sql19   = string.Empty;
        decimal _sql26;
        _sql26       = 0;
        string _sql20, _sql21, _sql22;
        decimal _sql24, _sql25;
        _sql24       = 0;
        _sql25       = 0;
        _sql20       = string.Empty;
        _sql21       = string.Empty;
        _sql22       = string.Empty;

        int _sql13;
        string _sql28;
        decimal _sql29;

        _sql29       = 0;
        _sql10        = string.Empty;
        _sql27       = 0;
        // Starts at -1 so that a row whose line-number cell cannot be read counts as a new row in
        // the test further down.
        _sql13       = -1;
        _sql07        = 0;
        _sql23        = string.Empty;

        try
        {
            // A null status cell makes ToString throw, the catch swallows it, and _sql10 stays
            // empty, which the new-row path treats as having no status yet.
            _sql10 = gridView.GetRowCellValue(by.RowHandle, StringTable.ains(1114638846)).ToString();
        }
        catch (Exception) { }

        // Editing this column rebuilds the row from the values detailPanel currently holds, not
        // from the typed value.
        if (by.Column.FieldName.Equals(StringTable.ains(1114663675)))
        {
            _sql12 = by.Value.ToString();

            // The typed value read on the previous line is replaced here; _sql12 later selects the
            // base-unit quantity and the repository query.
            _sql12 = detailPanel.aumi();
            _sql14 = detailPanel.eid();
            _sql15 = detailPanel.eie();
            _sql16 = detailPanel.eih();
            _sql06 = detailPanel.auml();
            _sql17 = detailPanel.eil();
            _sql18 = detailPanel.eig();
            _sql19 = detailPanel.eif();
            _sql20 = detailPanel.eio();
            _sql21 = detailPanel.ein();
            _sql22 = detailPanel.eie();
            // _sql26 and _sql06 both come from auml(); _sql26 is the price that feeds the rate
            // amount and is written to two columns.
            _sql26 = detailPanel.auml();
            _sql24 = detailPanel.aumq();
            _sql25 = detailPanel.aumu();
            detailPanel.eim();
            _sql08 = detailPanel.aums();

            // The rate is picked from actionCombo's text. For one text, rateSource chooses between
            // detailPanel, the record's source rate, a lookup on referenceEdit's text, or the
            // AppSettings defaults. For any other text the rate stays zero.
            if (((Control)actionCombo).Text.Equals(StringTable.ains(1115022791)))
            {
                _sql02 = detailPanel.aump();
                _sql23 = detailPanel.eiq();
                _sql07 = 0;

                // rateSource, sourceRate and sourceRateCode are filled by LoadRecordFields, so
                // this choice reflects the record loaded for the current branchLookup value.
                if (rateSource.Equals(StringTable.ains(1114680445)))
                {
                    _sql02 = detailPanel.aump();
                    _sql23 = detailPanel.eiq();
                }
                else if (rateSource.Equals(StringTable.ains(1114674242)))
                {
                    _sql02 = sourceRate;
                    _sql23 = sourceRateCode;
                }
                else if (rateSource.Equals(StringTable.ains(1114674298)))
                {
                    // Returns the rate and passes the matching rate code back through the out
                    // parameter.
                    _sql02 = amountCalculator.LookupRateFromText(((Control)referenceEdit).Text, out _sql23);
                }
                else
                {
                    _sql02 = AppSettings.DefaultLineRate;
                    _sql23 = AppSettings.DefaultLineRateType;
                }
            }
            else if (((Control)actionCombo).Text.Equals(StringTable.ains(1114841010)))
            {
                _sql02 = 0;
                _sql07 = 0;
            }
            else
            {
                _sql02 = 0;
                _sql07 = 0;
            }

            // The highest existing line number; it is incremented only when the row turns out to
            // be new.
            _sql27 = ValueConverter.GetMaxLineNumber(itemTable);
            // Quantity defaults to 1 if the conversion throws. A null cell converts to 0 instead.
            // If the quantity read throws, the line-number read is skipped and _sql13 stays -1.
            _sql05 = decimal.One;

            try
            {
                _sql05 = Convert.ToDecimal(gridView.GetRowCellValue(by.RowHandle, StringTable.ains(1114698715)));
                _sql13 = Convert.ToInt32(gridView.GetRowCellValue(by.RowHandle, StringTable.ains(1114698683)));
            }
            catch (Exception) { }

            // With MoneyRoundingDecimals of 2, a price of 12.345 rounds to 12.34 because
            // Math.Round rounds midpoints to even.
            _sql06 = Math.Round(_sql06, AppSettings.MoneyRoundingDecimals);
            _sql26 = Math.Round(_sql26, AppSettings.MoneyRoundingDecimals);
            // Here the rate base is price × quantity without discount, e.g. 20.00 × 3 = 60.00. The
            // later branches use the discounted line amount instead.
            _sql07 = amountCalculator.CalculateRateAmount(_sql26 * _sql05, _sql02, _sql23);
            _sql07 = Math.Round(_sql07, AppSettings.MoneyRoundingDecimals);
            // Base-unit quantity is computed for one unit of _sql12/_sql15; HandleValidateRow
            // later multiplies it by the row quantity.
            _sql29 = amountCalculator.GetQuantityInBaseUnits(_sql12, _sql15, decimal.One);
            _sql28 = string.Empty;

            // The row is new when its line number is zero, negative or unreadable.
            if (_sql13 <= 0)
            {
                // itemCount is a form-level counter that keeps generated keys distinct even when
                // two rows get the same tick value.
                itemCount++;
                _sql27++;
                // Key layout: separator, referenceEdit text, separator, current ticks, separator,
                // counter. For example, reference A1, ticks T and counter 5 give
                // sep·A1·sep·T·sep·5.
                _sql28 = StringTable.ains(1114678098) + ((Control)referenceEdit).Text + StringTable.ains(1114678098) + System.DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + itemCount.ToString();

                //this is a new row
                if (_sql10.Equals(string.Empty))
                {
                    // The status is set only when it is empty, so a status already on the row is
                    // kept.
                    gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642196));
                }

                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114679833), _sql28);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114698683), _sql27);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114645252), _sql14);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114663655), _sql15);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114698715), _sql05);

                // The column takes _sql26 when it is non-zero and falls back to _sql06 otherwise.
                if (_sql26 != Decimal.Zero)
                    gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114663786), _sql26);
                else
                    gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114663786), _sql06);

                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114760780), _sql08);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114760759), _sql02);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114769599), _sql16);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114682231), _sql17);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114663320), _sql18);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114676363), _sql19);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1115415788), string.Empty);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114833634), _sql07);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1115303027), _sql21);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1115346733), _sql20);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1115379690), _sql24);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1115379611), _sql22);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1115379596), _sql26);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1115302935), _sql25);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114887174), _sql23);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1115372093), _sql29);

                // The current date and time is stamped only when this setting is on.
                if (AppSettings.ShowEntryColumnPair)
                {
                    gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114887458), System.DateTime.Now);
                }

                // The code column is locked once a new row is filled; HandleValidateRow unlocks it
                // only for rows with a negative handle.
                codeColumn.OptionsColumn.AllowEdit = false;
            }
            else
            {
                // For an existing row, the line number, generated key, rate code and base quantity
                // are left untouched, and the rate-amount column is reset to 0 instead of
                // recomputed.
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114645252), _sql14);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114663655), _sql15);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114698715), _sql05);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114663786), _sql26);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114760780), _sql08);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114760759), _sql02);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114769599), _sql16);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114682231), _sql17);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114663320), _sql18);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114676363), _sql19);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1115415788), string.Empty);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114833634), 0);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1115303027), _sql21);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1115346733), _sql20);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1115379690), _sql24);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1115379611), _sql22);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1115379596), _sql26);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1115302935), _sql25);
            }

            // The status repository is refilled with a query keyed by _sql12 after either path.
            dataService.FillRepositoryByQuery(statusRepository, _sql12);
        }

        else if (by.Column.FieldName.Equals(StringTable.ains(1115415788)))
        {
            // Editing this column only marks the row's status; no amounts change.
            try
            {
                // A row carrying the status that new rows receive keeps it, and any other status
                // is replaced with a second marker, so new rows stay marked as new after later
                // edits.
                if(!_sql10.Equals(StringTable.ains(1114642196)))
                { 
                    gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
            }
            catch (Exception) { }
        }

        else if (by.Column.FieldName.Equals(StringTable.ains(1114698715)))
        {
            // Quantity changed: the line amount is rebuilt from the stored price and discount, and
            // the rate amount from that line amount.
            try
            {
                _sql06 = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(by.RowHandle, StringTable.ains(1114663786))), AppSettings.MoneyRoundingDecimals);
                _sql05 = Math.Abs(Convert.ToDecimal(_sql11));
                _sql08 = Convert.ToDecimal(gridView.GetRowCellValue(by.RowHandle, StringTable.ains(1114760780)));
                // The line amount is quantity times the discounted unit price, with the discount
                // read as a percentage of the price. Example: quantity 3, price 20.00, discount 10
                // gives 3 × (20 − 10/100 × 20) = 54.00, rounded to AppSettings.MoneyRoundingDecimals places. The
                // same formula is repeated in the price and discount branches, so any change has
                // to be made in all three.
                _sql04 = Math.Round(_sql05 * (_sql06 - _sql08 / 100 * _sql06), AppSettings.MoneyRoundingDecimals);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114637804), _sql04);

                if (!_sql10.Equals(StringTable.ains(1114642196)))
                {
                    gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }

                // The rate and its code are read back from the row, so the recomputed rate amount
                // keeps the rate chosen when the row was filled.
                _sql02      = Convert.ToDecimal(gridView.GetRowCellValue(by.RowHandle, StringTable.ains(1114760759)));
                _sql23      = Convert.ToString(gridView.GetRowCellValue(by.RowHandle, StringTable.ains(1114887174)));
                _sql07      = amountCalculator.CalculateRateAmount(_sql04, _sql02, _sql23);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114833634), _sql07);

            }
            catch (Exception) { }
        }

        else if (by.Column.FieldName.Equals(StringTable.ains(1114663786)))
        {
            // Price changed. The same line-amount formula is used, with the typed price made
            // positive and rounded first.
            try
            {
                _sql06 = Math.Abs(Convert.ToDecimal(_sql11));
                _sql05 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(by.RowHandle, StringTable.ains(1114698715))));
                _sql08 = Convert.ToDecimal(gridView.GetRowCellValue(by.RowHandle, StringTable.ains(1114760780)));

                _sql06 = Math.Round(_sql06, AppSettings.MoneyRoundingDecimals);
                _sql04 = Math.Round(_sql05 * (_sql06 - _sql08 / 100 * _sql06), AppSettings.MoneyRoundingDecimals);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114637804), _sql04);

                if (!_sql10.Equals(StringTable.ains(1114642196)))
                {
                    gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }

                _sql02      = Convert.ToDecimal(gridView.GetRowCellValue(by.RowHandle, StringTable.ains(1114760759)));
                _sql23      = Convert.ToString(gridView.GetRowCellValue(by.RowHandle, StringTable.ains(1114887174)));
                _sql07      = amountCalculator.CalculateRateAmount(_sql04, _sql02, _sql23);

                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114833634), _sql07);
            }
            catch (Exception) { }
        }

        else if (by.Column.FieldName.Equals(StringTable.ains(1114760780)))
        {
            // Discount changed. The typed discount is made positive, e.g. -10 becomes 10, before
            // the line amount is recomputed.
            try
            {
                _sql06 = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(by.RowHandle, StringTable.ains(1114663786))), AppSettings.MoneyRoundingDecimals);
                _sql05 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(by.RowHandle, StringTable.ains(1114698715))));
                _sql08 = Math.Abs(Convert.ToDecimal(_sql11));
                _sql04 = Math.Round(_sql05 * (_sql06 - _sql08 / 100 * _sql06), AppSettings.MoneyRoundingDecimals);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114637804), _sql04);

                if (!_sql10.Equals(StringTable.ains(1114642196)))
                {
                    gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }

                // The flag is set before amountBox is cleared, so the next
                // HandleRecalcUnlessSuppressed call returns without recalculating and resets the
                // flag.
                isGridLoaded = true;
                amountBox.EditValue = 0m;

                _sql02      = Convert.ToDecimal(gridView.GetRowCellValue(by.RowHandle, StringTable.ains(1114760759)));
                _sql23      = Convert.ToString(gridView.GetRowCellValue(by.RowHandle, StringTable.ains(1114887174)));
                _sql07      = amountCalculator.CalculateRateAmount(_sql04, _sql02, _sql23);

                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114833634), _sql07);
            }
            catch (Exception) { }
        }

        else if (by.Column.FieldName.Equals(StringTable.ains(1114760759)))
        {
            // Rate changed. Only the rate amount is recomputed, from the line amount already
            // stored in the row rounded to money precision; quantity, price and discount are not
            // reread.
            try
            {
                _sql04 = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(by.RowHandle, StringTable.ains(1114637804))), AppSettings.MoneyRoundingDecimals);
                _sql02 = Math.Abs(Convert.ToDecimal(_sql11));
                _sql23 = Convert.ToString(gridView.GetRowCellValue(by.RowHandle, StringTable.ains(1114887174)));
                _sql07 = amountCalculator.CalculateRateAmount(_sql04, _sql02, _sql23);
                gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114833634), _sql07);

                if (!_sql10.Equals(StringTable.ains(1114642196)))
                {
                    gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
            }
            catch (Exception) { }
        }

        else if (by.Column.FieldName.Equals(StringTable.ains(1114887458)) || by.Column.FieldName.Equals(StringTable.ains(1114771203)))
        {
            // Either of these two columns only marks the row's status.
            try
            {
                if (!_sql10.Equals(StringTable.ains(1114642196)))
                {
                    gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
            }
            catch (Exception) { }
        }

        // Runs after every edit, including columns that match no branch and branches whose try
        // failed partway.
        RecalculateTotals();
        hasChanges = true;
    }

    /// <summary>
    /// With NoAction, the grid shows no message of its own for an invalid row; HandleValidateRow
    /// decides validity.
    /// </summary>
    private void HandleInvalidRow(object @as, InvalidRowExceptionEventArgs by)
    {
        by.ExceptionMode = ExceptionMode.NoAction;
    }

    /// <summary>
    /// Validates and normalises a row before the grid commits it. All reads share one try, so a
    /// failed conversion leaves that value and every later one at its default.
    /// </summary>
    private void HandleValidateRow(object @as, ValidateRowEventArgs by)
    {

        decimal _sql02              = 0;
        decimal _sql03              = 0;
        decimal _sql04              = 0;

        string _sql28            = string.Empty;
        string _sql13            = string.Empty;
        string _sql14            = string.Empty;
        string _sql15            = string.Empty;
        string _sql16            = string.Empty;
        string _sql21           = string.Empty;
        decimal _sql05             = 0;

        try
        {
            _sql02 = Convert.ToDecimal(gridView.GetRowCellValue(by.RowHandle, StringTable.ains(1114698715)));
            _sql03 = Convert.ToDecimal(gridView.GetRowCellValue(by.RowHandle, StringTable.ains(1114663786)));
            _sql04 = Convert.ToDecimal(gridView.GetRowCellValue(by.RowHandle, StringTable.ains(1114760780)));
            _sql14 = Convert.ToString(gridView.GetRowCellValue(by.RowHandle, StringTable.ains(1114769599)));
            _sql28 = Convert.ToString(gridView.GetRowCellValue(by.RowHandle, StringTable.ains(1114663675)));
            Convert.ToString(gridView.GetRowCellValue(by.RowHandle, StringTable.ains(1114663655)));
            _sql15 = Convert.ToString(gridView.GetRowCellValue(by.RowHandle, StringTable.ains(1114679833)));
            _sql16 = Convert.ToString(gridView.GetRowCellValue(by.RowHandle, StringTable.ains(1115346733)));
            _sql13 = Convert.ToString(gridView.GetRowCellValue(by.RowHandle, StringTable.ains(1114638846)));
            _sql21 = Convert.ToString(gridView.GetRowCellValue(by.RowHandle, StringTable.ains(1115303027)));
            _sql05   = Convert.ToDecimal(gridView.GetRowCellValue(by.RowHandle, StringTable.ains(1115372093)));
        }
        catch (Exception) { }

        // An empty key column marks the row invalid and sends a keystroke string from StringTable,
        // but the normalising steps below still run.
        if (_sql28.Equals(string.Empty))
        {
            by.Valid = false;
            SendKeys.Send(StringTable.ains(1114641750));
        }

        // For one value of this column, quantity is truncated downward, e.g. 2.7 becomes 2. A
        // negative entry such as -2.7 floors to -3 and then becomes 3 after Math.Abs.
        if (_sql14.Equals(StringTable.ains(1114675194)))
        {
            _sql02 = Math.Floor(_sql02);

            if (pendingDetailPrompt)
            {
                // The amount passed to DetailForm is base-unit quantity × floored quantity, e.g.
                // 12 × 2 = 24.
                decimal _sql17 = _sql05 * _sql02;

                DetailForm _sql18 = new DetailForm(_sql28, _sql15, null, _sql16, loadedDocumentNumber, _sql21, _sql17, companyCode, _sql13, allocationTable, detailTable);
                _sql18.afxd(((Control)itemCountCombo).Text);
                _sql18.ShowDialog();
            }
        }

        // Quantity, price and discount are stored back as non-negative values, whatever was typed.
        _sql02 = Math.Abs(_sql02);
        _sql03 = Math.Abs(_sql03);
        _sql04 = Math.Abs(_sql04);

        gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114698715), _sql02);
        gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114663786), _sql03);
        gridView.SetRowCellValue(by.RowHandle, StringTable.ains(1114760780), _sql04);

        SetColumnFocus(true);

        // A negative handle is the grid's new-item row, so the code column locked during filling
        // becomes editable again.
        if (by.RowHandle < 0)
        {
            codeColumn.OptionsColumn.AllowEdit = true;
        }

        // The flag is cleared on every validation, so DetailForm opens at most once each time
        // pendingDetailPrompt is set.
        pendingDetailPrompt = false;
    }

    /// <summary>
    /// Replaces recordDate1Edit's value with its absolute value before totals are recalculated. A
    /// null value converts to 0, and a non-numeric one throws.
    /// </summary>
    private void ClampAbsoluteAmount(object @as, EventArgs by)
    {
        recordDate1Edit.EditValue = Math.Abs(Convert.ToDecimal(recordDate1Edit.EditValue));
        RecalculateTotals();
    }

    /// <summary>
    /// Acts as a one-shot suppressor: when isGridLoaded is set, this call only clears it. Later
    /// calls recalculate.
    /// </summary>
    private void HandleRecalcUnlessSuppressed(object @as, EventArgs by)
    {
        if (isGridLoaded)
        {
            isGridLoaded = false; 
            return;
        }

        RecalculateTotals(); 
    }

    /// <summary>
    /// Same pattern as ClampAbsoluteAmount, applied to balanceBox.
    /// </summary>
    private void ClampAbsoluteRate(object @as, EventArgs by)
    {
        balanceBox.EditValue = Math.Abs(Convert.ToDecimal(balanceBox.EditValue));
        RecalculateTotals();
    }

    private void HandleNoOp(object @as, EventArgs by) { }

    private void ShowCurrentTime(object @as, EventArgs by)
    {
        // Writes the current time using a format string from StringTable.
        codeEdit.Text = DateTime.Now.ToString(StringTable.ains(1114701816));
    }

    /// <summary>
    /// Decides whether the form may close. A result of 1 from ValidateRowTotals blocks closing
    /// first. In Edit or Add mode the user is then asked Yes/No/Cancel.
    /// </summary>
    private void OnFormClosing(object @as, FormClosingEventArgs by)
    {
        docNoEdit.Text.Trim();

        if (ValidateRowTotals(true) == 1)
        {
            by.Cancel = true;
            return;
        }

        if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Add)
        {
            DialogResult _sql02 = MessageBox.Show(string.Format(StringTable.ains(1114701815), docNoEdit.EditValue),
                AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            // Yes runs TrySave and keeps the form open; its message output is not used here.
            if (_sql02 == DialogResult.Yes)
            {
                string _sql03 = string.Empty;

                TrySave(true, out _sql03);

                by.Cancel = true;
                return;
            }
            else if (_sql02 == DialogResult.Cancel)
            {
                by.Cancel = true;
                return;
            }
            else if (_sql02 == DialogResult.No && editMode == ValueConverter.EditMode.Add)
            {
                DeleteDocument(false);
            }
        }

        // History is saved and the status bar cleared only when closing was not cancelled above.
        dataService.SaveHistory(documentNumber, auditUser, false, string.Empty, string.Empty);
        ValueConverter.ShowStatus(UiHelper.EmptyText);
    }

    /// <summary>
    /// Lets the user pick an item only while the grid is bound and still empty; an unbound grid
    /// does nothing and a filled one shows a warning.
    /// </summary>
    private void SelectFromDialog(object @as, EventArgs by)
    {
        DataTable _sql02 = (DataTable)itemGrid.DataSource;

        if (_sql02 == null)
        {
            return;
        }

        if (_sql02.Rows.Count > 0)
        {
            MessageBox.Show(StringTable.ains(1115381301), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        ItemPicker _sql03 = new ItemPicker();

        // A Run() result of 1 counts as a selection. Any other result clears branchLookup.
        if (_sql03.Run() == 1)
        {
            // The lookup is filled with a filtered list before its EditValue is set to the picked
            // code, and currencyCombo gets that code's first display name.
            dataService.SetupLookUpFiltered(branchLookup, StringTable.ains(1114698946));
            branchLookup.EditValue   = _sql03.GetSelectedCode();
            currencyCombo.EditValue   = dataService.GetFirstDisplayName(_sql03.GetSelectedCode());
        }
        else
        {
            branchLookup.EditValue = string.Empty;
        }
    }

    /// <summary>
    /// Sets both change flags before returning to edit mode and recalculating.
    /// </summary>
    private void MarkDirtyAndRecalc(object @as, EventArgs by)
    {
        isModified = true;
        discountChanged = true;
        ReturnToEditMode();
        RecalculateTotals();
    }

    private void OpenHelpPage(object @as, EventArgs by)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText48);
    }

    private void RefreshTotals(object @as, EventArgs by)
    {
        ReturnToEditMode();
        RecalculateTotals();
    }

    private void RefreshAmounts(object @as, EventArgs by)
    {
        ReturnToEditMode();
    }

    private void OpenDetailDialog(object @as, EventArgs by)
    {
        ReportDialog _sql02 = new ReportDialog(loadedDocumentNumber, companyCode);
        _sql02.SetFileName(StringTable.ains(1115471898)); 
        _sql02.ShowDialog();
    }

    private void RecalculateOnEdit(object @as, EventArgs by)
    {
        ReturnToEditMode();
    }

    /// <summary>
    /// Does nothing unless foreign currency is enabled. Otherwise it fetches invoice info for
    /// currencyCombo's text into amountEdit and recalculates amounts.
    /// </summary>
    private void ParseAndApplyInput(object @as, EventArgs by)
    {
        if (!AppSettings.ForeignCurrencyEnabled)
        {
            return;
        }

        decimal _sql02 = 0;
        string _sql03 = string.Empty;

        // _sql03 is passed twice by reference, so both outputs land in the same local. accountType
        // and accountRate are form fields updated in place.
        dataService.GetInvoiceInfo(currencyCombo.Text, ref _sql02, ref accountType, ref _sql03, ref accountRate, ref _sql03);
        amountEdit.EditValue = _sql02;

        RecalculateAmounts();
    }

    private void RefreshOnChangeOne(object @as, EventArgs by)
    {
        ReturnToEditMode();
    }

    private void RefreshOnChangeTwo(object @as, EventArgs by)
    {
        ReturnToEditMode();
    }

    private void LoadRecordFields(object @as, EventArgs by)
    {
        string _sql02       = string.Empty;
        string _sql03      = string.Empty;
        string _sql04        = string.Empty;
        string _sql05        = string.Empty;
        string _sql06         = string.Empty;
        int _sql07            = 0;
        decimal _sql08         = 0;

        // Besides the form fields set below, this fills rateSource, sourceRate, sourceOption and
        // sourceRateCode, which HandleCellValueChanged reads when it fills a row.
        dataService.ReadRecordDetails(branchLookup.EditValue.ToString(), 
            out _sql03, out _sql02, out _sql04, out _sql05, out _sql06, 
            out _sql07, out _sql08, 
            out rateSource, out sourceRate, out sourceOption, out sourceRateCode);

        currencyCombo.EditValue = _sql04;
        remarksEdit.Text = _sql02;
        actionCombo.EditValue = _sql05;

        // UpdateSourceMode runs only when actionCombo accepted the loaded text as its value.
        if(actionCombo.EditValue!=null)
        {
            if (actionCombo.EditValue.ToString().Equals(_sql05))
            {
                UpdateSourceMode(null, null);
            }
        }

        ReturnToEditMode();
    }

    private void EnsurePositiveQuantity(object @as, EventArgs by)
    {
        // A quantity of zero or less, e.g. 0 or -2, is replaced by 1 before amounts are
        // recalculated.
        if (Convert.ToDecimal(amountEdit.EditValue) <= decimal.Zero)
        {
            amountEdit.EditValue = 1m;
        }

        RecalculateAmounts();
        ReturnToEditMode();
    }

    private void RefreshOnChangeThree(object @as, EventArgs by)
    {
        ReturnToEditMode();
    }

    private void RefreshOnChangeFour(object @as, EventArgs by)
    {
        ReturnToEditMode();
    }

    private void RefreshOnChangeFive(object @as, EventArgs by)
    {
        ReturnToEditMode();
    }

    private void ResetAndRefresh(object @as, EventArgs by)
    {
        // LoadDetails is called with null before the form returns to edit mode.
        LoadDetails(null);
        ReturnToEditMode();
    }

    /// <summary>
    /// Maps keys to form actions, each gated by a button's Enabled state. Return also sends a
    /// keystroke string first and then falls through the switch, which has no case for it.
    /// </summary>
    private void HandleShortcutKeys(object @as, KeyEventArgs by)
    {
        if (by.KeyCode == Keys.Return)
        {
            SendKeys.Send(StringTable.ains(1114684991));
        }

        switch (by.KeyCode)
        {
            case Keys.F9:

                if (deleteLineButton.Enabled)
                {
                    StartNewRecord(null, null);
                }
                break;

            // F11 moves focus to problemEdit and marks the key handled even when cancelButton is
            // disabled and no export runs.
            case Keys.F11:

                by.Handled = true;
                problemEdit.Focus();

                if (cancelButton.Enabled)
                {
                    ExportPending(null, null);
                }
                break;

            case Keys.F12:

                by.Handled = true;

                if (primaryButton.Enabled)
                {
                    OnDeleteDocumentClick(null, null);
                }
                break;

            case Keys.P:

                if (by.Control)
                {
                    if (editLineButton.Enabled)
                    {
                        OpenDetailDialog(null, null);
                    }
                }
                break;

            // Ctrl+End closes the form. Plain End moves focus to amountBox if it is enabled.
            case Keys.End:

                if (by.Control)
                {
                    CloseClick(null, null);
                }
                else
                {
                    if (amountBox.Enabled)
                    { 
                        amountBox.Focus(); 
                    }
                }
                break;

            // The first Page Down moves focus into the grid and returns. A second press, with the
            // grid focused, moves on to problemEdit.
            case Keys.Next:

                if (!itemGrid.Focused)
                {
                    itemGrid.Focus();
                    return;
                }

                problemEdit.Focus();
                break;

            case Keys.Prior:

                docNoEdit.Focus();
                break;

            case Keys.F10:
                break;

        }
    }

    private void ResizeInputToForm(object @as, EventArgs by)
    {
        try
        {
            // Stretches remarksEdit to the form's right edge, leaving browseButton's width plus 10
            // pixels. With Width 800, Left 100 and button 75, the width becomes 615. Any exception
            // is ignored.
            remarksEdit.Width = Width - remarksEdit.Left - browseButton.Width - 10;
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Delete runs DeleteClick; every other key goes to the shared shortcut handler.
    /// </summary>
    private void HandleDeleteKey(object @as, KeyEventArgs by)
    {
        if (by.KeyCode == Keys.Delete)
        {
            DeleteClick(null, null);
        }
        else
        {
            HandleShortcutKeys(@as, by);
        }
    }

}
