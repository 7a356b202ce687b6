/*
 * Handles the edit events of a document's item grid. It checks a typed item code, fills the row
 * from that lookup, recalculates line totals and rate amounts when quantity, price, discount, rate
 * or unit change, and checks each finished row. OnValidateEditor looks the code up through
 * itemLookup and caches the results in lookedUpItem and previousLine. OnCellValueChanged then
 * reads that cache back when the code cell is committed and clears it, so editor validation has to
 * run first for the same edit. newRowFocusMoved is shared by OnInitNewRow and OnValidateRow, and
 * documentChanged is set by the row and editor checks. Two small handlers keep header amounts
 * non-negative and derive a discount amount from a percentage.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

public sealed partial class DocumentEditForm7 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Recalculates one row after a cell commit, taking a different branch for each changed column.
    /// The code column fills the row from the lookup cache. The quantity, price and discount
    /// columns recompute the net total and then the rate amount. The rate column recomputes only
    /// the rate amount from the stored total. Every path ends by refreshing the document totals.
    /// </summary>
    private void OnCellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        decimal over1;

        string _pst;

        decimal _tot, _slvat, exc, order, _disc;

        string so;

        object value = e.Value;
        order = 0;
        over1 = 0;
        _disc = 0;

        String topu = String.Empty;
        String location = String.Empty;
        String unit = string.Empty;
        String dtcp = string.Empty;
        String entryx = string.Empty;
        String mo = string.Empty;
        String trna = string.Empty;
        String soas = string.Empty;
        String unitx = string.Empty;
        String sos = String.Empty;
        String so_in_system = String.Empty;

        // top_exc, _levl and _rmk are never reassigned, so each CalculateNetPrice call below
        // receives 0 for its last three arguments.
        decimal top_exc = 0;
        decimal _levl = 0;
        decimal _rmk = 0;

        decimal _incvat = 0;
        decimal _exmvat = 0;
        decimal _profit = 0;
        decimal _cst = 0;
        decimal _trncost = 0;

        int inum = 0;
        // Starts at -1, so if the row's line-number cell cannot be read the row is handled as a
        // new line (failgrn <= 0).
        int failgrn = -1;

        _tot = 0;
        exc = 0;
        _slvat = 0;

        so = String.Empty;
        _pst = String.Empty;
        try
        {
            // A null status cell makes ToString throw; the empty catch then leaves so as an empty
            // string, which the code branch treats as unset.
            so = itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)).ToString();
        }
        catch (Exception)
        {
        }

        if (e.Column.FieldName.Equals(StringTable.ains(1114663675)))
        {
            topu = lookedUpItem.aumi();
            location = lookedUpItem.eid();
            unit = lookedUpItem.eie();
            dtcp = lookedUpItem.eih();
            over1 = lookedUpItem.aumm();
            entryx = lookedUpItem.eil();
            mo = lookedUpItem.eig();
            sos = lookedUpItem.eif();
            trna = lookedUpItem.eio();
            soas = lookedUpItem.ein();
            unitx = lookedUpItem.eie();
            _incvat = lookedUpItem.aumr();
            _exmvat = lookedUpItem.aumq();
            _disc = lookedUpItem.aums();
            _profit = lookedUpItem.aumv();
            _cst = lookedUpItem.aumw();
            DateTime _expiry = lookedUpItem.aumk();
            so_in_system = lookedUpItem.eip();

            // Only the first payment method takes the cached rate and its _pst key. The other two
            // branches set the same zeros, so any other method gives a rate of 0.
            if (methodCombo.Text.Equals(StringTable.ains(1115022791)))
            {
                _slvat = lookedUpItem.aump();
                _pst = lookedUpItem.eiq();
                exc = 0;
            }
            else if (methodCombo.Text.Equals(StringTable.ains(1114841010)))
            {
                _slvat = 0;
                exc = 0;
            }
            else
            {
                _slvat = 0;
                exc = 0;
            }
            // This must run after every cached lookup value has been read, since the values are
            // taken from lookedUpItem just above.
            lookedUpItem.Clear();

            inum = ValueConverter.GetMaxLineNumber(itemTable);

            order = 1;

            // The reads run in order and stop at the first failure. If the quantity read throws,
            // order stays 1, over1 keeps the cached price and failgrn stays -1, so the row is
            // filled as new.
            try
            {
                order = System.Convert.ToDecimal(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
                over1 = System.Convert.ToDecimal(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786)));
                failgrn = System.Convert.ToInt32(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698683)));
            }
            catch (Exception)
            {
            }

            over1 = Math.Round(over1, AppSettings.MoneyRoundingDecimals);

            // This rate amount is based on the rounded unit price, not on a line total, because
            // the total has not been computed yet for this row.
            exc = priceCalculator.CalculateRateAmount(over1, _slvat, _pst);

            // Stores how many base units one of the row's units equals, for the item's code and
            // unit.
            _trncost = priceCalculator.GetQuantityInBaseUnits(topu, unit, decimal.One);

            // No valid line number means a fresh line. It counts toward itemCount, gets a line
            // number, has its quantity reset to 0 and receives every cached field. A line that
            // already has a number keeps its quantity and number, and its rate and rate amount are
            // written as 0.
            if (failgrn <= 0)
            {

                itemCount = itemCount + 1;
                inum = inum + 1;

                // The status marker is written only when the cell is empty, so a status the row
                // already has is not overwritten.
                if (so.Equals(string.Empty))
                {
                    itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642196));
                }

                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114679833), trna);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114887505), trna);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698683), inum);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114645252), location);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663655), unitx);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), 0);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), _incvat);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), _disc);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760759), _slvat);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114769599), dtcp);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114682231), entryx);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663320), mo);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114676363), sos);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115415788), string.Empty);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115466765), soas);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115462926), _exmvat);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115462960), _profit);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114913713), _cst);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), exc);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372093), _trncost);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114887458), _expiry);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114771203), so_in_system);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114887174), _pst);

                // Locks editColumn once a new line has been filled. OnValidateRow unlocks it again
                // when the row being validated has a negative handle.
                editColumn.OptionsColumn.AllowEdit = false;

            }
            else
            {
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114645252), location);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663655), unitx);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), order);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), _incvat);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), _disc);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760759), 0);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114769599), dtcp);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114682231), entryx);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663320), mo);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114676363), sos);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115415788), string.Empty);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115466765), soas);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115462926), _exmvat);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115462960), _profit);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114913713), _cst);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), 0);

            }


            // Reloads nameRepository with the query result for the chosen item code.
            appDataService.FillRepositoryByQuery(nameRepository, topu);

        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114698715)))
        {

            try
            {
                // Every read and write in this branch shares one try block. A null or
                // unconvertible cell stops the rest silently, so the total and rate amount may be
                // left stale.
                over1 = Math.Round(Convert.ToDecimal(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786))), AppSettings.MoneyRoundingDecimals);
                topu = itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)).ToString();
                unit = itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)).ToString();

                _pst = itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)).ToString();
                // The typed quantity is used as its absolute value. For example, with -3, price
                // 2.50 and discount 0, the total is computed from 3. The quantity cell itself is
                // made non-negative later by OnValidateRow.
                order = Math.Abs(Convert.ToDecimal(value));
                _disc = Convert.ToDecimal(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));

                _tot = UiHelper.CalculateNetPrice(order, over1, _disc, top_exc, _levl, _rmk);
                // The rounded price is written back so the cell matches the value used for the
                // total.
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), over1);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), _tot);

                // Any edit marks the row with the second marker, unless it still holds the marker
                // that the code branch writes into an empty status cell.
                if (!so.Equals(StringTable.ains(1114642196)))
                {
                    itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }

                // The rate is read after the new total is known, and the rate amount is derived
                // from that total, not from the unit price.
                _slvat = Convert.ToDecimal(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));

                exc = priceCalculator.CalculateRateAmount(_tot, _slvat, _pst);

                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), exc);
            }
            catch (Exception)
            {

            }


        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1115415788)))
        {

            try
            {
                // Editing this column changes no amounts. It only updates the status marker under
                // the same rule as the price branches.
                if (!so.Equals(StringTable.ains(1114642196)))
                {
                    itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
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


                // The typed price is made non-negative and rounded before use. For example,
                // -12.345 with two money decimals becomes 12.35 (decimal rounding is to even on an
                // exact tie).
                over1 = Math.Round(Math.Abs(Convert.ToDecimal(value)), AppSettings.MoneyRoundingDecimals);
                order = Math.Abs(Convert.ToDecimal(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715))));
                _disc = Convert.ToDecimal(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));
                _pst = itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)).ToString();



                _tot = UiHelper.CalculateNetPrice(order, over1, _disc, top_exc, _levl, _rmk);

                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), _tot);

                if (!so.Equals(StringTable.ains(1114642196)))
                {
                    itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }

                _slvat = Convert.ToDecimal(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));

                exc = priceCalculator.CalculateRateAmount(_tot, _slvat, _pst);

                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), exc);
            }
            catch (Exception)
            {

            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114760780)))
        {

            try
            {


                over1 = Math.Round(Convert.ToDecimal(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786))), AppSettings.MoneyRoundingDecimals);
                order = Math.Abs(Convert.ToDecimal(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715))));
                // The discount is taken from the edited value as a non-negative number. Quantity
                // and price are read from the row, and the net total is recomputed from all three.
                _disc = Math.Abs(Convert.ToDecimal(value));
                _pst = itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)).ToString();

                _tot = UiHelper.CalculateNetPrice(order, over1, _disc, top_exc, _levl, _rmk);

                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), _tot);

                if (!so.Equals(StringTable.ains(1114642196)))
                {
                    itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }

                _slvat = Convert.ToDecimal(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));

                exc = priceCalculator.CalculateRateAmount(_tot, _slvat, _pst);

                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), exc);

            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114760759)))
        {
            try
            {


                // The rate column does not recompute the net total. It reuses the stored total,
                // rounded, so the total must already be current for the rate amount to match.
                _tot = Math.Round(Convert.ToDecimal(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114637804))), AppSettings.MoneyRoundingDecimals);
                _slvat = Math.Abs(Convert.ToDecimal(value));
                _pst = itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)).ToString();

                exc = priceCalculator.CalculateRateAmount(_tot, _slvat, _pst);

                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), exc);

                if (!so.Equals(StringTable.ains(1114642196)))
                {
                    itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }

            }
            catch (Exception)
            {
            }


        }


        RefreshTotals();
        // Flags the totals to be refreshed again when the form is next activated.
        refreshTotalsOnActivate = true;

    }


    /// <summary>
    /// Final row check when the user leaves a row. It rejects rows whose values cannot be converted
    /// and rejects a row with no item code. It caps the quantity against _cst and _inf, and floors
    /// the quantity for one kind of entry. Quantity, price and discount are then written back, and
    /// the document is marked changed.
    /// </summary>
    private void OnValidateRow(object sender, ValidateRowEventArgs e)
    {
        decimal con = 0;
        decimal net = 0;
        decimal disc = 0;

        String _pstt = String.Empty;
        String topu = string.Empty;

        decimal _cst = 0;
        decimal _inf = 0;



        // Every read shares one try block. An empty database value counts as missing and reads as
        // the default. Any other failed conversion rejects the row with its message and nothing is
        // written back.
        try
        {

            con = Convert.ToDecimal(NullIfDbNull(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715))));

            net = Convert.ToDecimal(NullIfDbNull(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786))));

            disc = Convert.ToDecimal(NullIfDbNull(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780))));

            _pstt = Convert.ToString(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769599)));

            topu = Convert.ToString(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));

            Convert.ToString(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)));

            Convert.ToString(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114679833)));

            Convert.ToString(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115390203)));

            Convert.ToString(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769580)));

            Convert.ToString(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)));

            _cst = Convert.ToDecimal(NullIfDbNull(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114913713))));

            Convert.ToDecimal(NullIfDbNull(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115462926))));

            Convert.ToDecimal(NullIfDbNull(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115462960))));

            _inf = Convert.ToDecimal(NullIfDbNull(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115387144))));

        }
        catch (Exception ex)
        {
            e.Valid = false;
            e.ErrorText = ex.Message;
            return;
        }

        // An empty item code marks the row invalid and puts an error on the code column. The
        // method does not return here, so the quantity, price and discount are still written back
        // below.
        if (topu.Equals(string.Empty))
        {
            DevExpress.XtraGrid.Columns.GridColumn topuu = itemGridView.Columns[StringTable.ains(1114663675)];
            e.Valid = false;

            itemGridView.SetColumnError(topuu, UiHelper.LocalizedText02);
            SendKeys.Send(StringTable.ains(1114641750));
        }

        // If _cst minus the quantity above _inf goes below zero after rounding, the quantity is
        // reset to _inf. For example, _cst 10, _inf 2 and quantity 15 gives 10 - 13 = -3, so the
        // quantity becomes 2. A quantity of 12 gives 0 and is kept.
        if (Math.Round(_cst - (con - _inf), AppSettings.AmountRoundingDecimals) < 0)
        {
            MessageBox.Show(StringTable.ains(1115464042), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            SendKeys.Send(StringTable.ains(1114641750));
            con = _inf;
        }

        // For this entry kind the quantity is floored before the sign is dropped. For example, 2.7
        // becomes 2, while -2.3 floors to -3 and then becomes 3.
        if (_pstt.Equals(StringTable.ains(1114675194)))
        {
            con = Math.Floor(con);
        }

        // Quantity, price and discount are always written back as non-negative values.
        con = Math.Abs(con);
        net = Math.Abs(net);
        disc = Math.Abs(disc);

        itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), con);
        itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), net);
        itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), disc);

        ApplyColumnFocus(true);

        // A negative handle is the new-item row. Re-enabling editColumn here undoes the lock that
        // OnCellValueChanged sets after filling a new line.
        if (e.RowHandle < 0)
        {
            editColumn.OptionsColumn.AllowEdit = true;
        }
        documentChanged = true;
        // Clearing this flag lets OnInitNewRow move focus again for the next new row.
        newRowFocusMoved = false;
    }


    /// <summary>
    /// Convert.ToDecimal throws InvalidCastException on DBNull but returns 0 for null. Passing
    /// cells through this method makes empty database values read as 0 instead of rejecting the
    /// row.
    /// </summary>
    private static object NullIfDbNull(object value)
    {
        return value is DBNull ? null : value;
    }

    /// <summary>
    /// Runs only when the focused column is the unit column and a customer is selected. It converts
    /// the row's price into the newly chosen unit and recomputes the rate amount from the stored
    /// total. It also stores the base-unit quantity of one new unit. The net total is not
    /// recomputed here.
    /// </summary>
    private void RecalculateRow(object sender, CellValueChangedEventArgs e)
    {

        string topuu = String.Empty;
        string vpro = string.Empty;
        string um = string.Empty;

        decimal _pr;
        _pr = 0;

        // Without a customer, the edit is not processed and the user is told. The SendKeys call is
        // sent for the same key as the other rejection paths.
        if (customerLookup.EditValue.Equals(string.Empty))
        {
            MessageBox.Show(StringTable.ains(1115460243), AppInfo.Title, MessageBoxButtons.OK,
                MessageBoxIcon.Information);
            SendKeys.Send(StringTable.ains(1114641750));
            return;
        }




        // Cells are read in order inside one try block. A failure leaves the later variables at
        // their defaults, and an empty item code below ends the method.
        try
        {
            topuu = Convert.ToString(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));
            vpro = Convert.ToString(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)));
            _pr = Convert.ToDecimal(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786)));
            um = itemGridView.FocusedColumn.FieldName;
        }
        catch (Exception)
        {
        }

        if (topuu.Equals(string.Empty))
        {
            return;
        }

        if (um.Equals(StringTable.ains(1114663655)))
        {
            // The new unit comes from the edited value, not from the row. The same unit is passed
            // as both unit arguments of ConvertBasePriceToUnit.
            vpro = e.Value.ToString();
            _pr = priceCalculator.ConvertBasePriceToUnit(topuu, vpro, vpro, _pr);
            _pr = Math.Round(_pr, AppSettings.MoneyRoundingDecimals);

            itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), _pr);

            decimal _ovg = Convert.ToDecimal(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114637804)));
            decimal _lvl = Convert.ToDecimal(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
            String _pse = Convert.ToString(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)));

            // Uses the total already in the row with the row's rate and _pst key. The rate amount
            // therefore reflects the old total until quantity, price or discount is edited again.
            decimal _co = priceCalculator.CalculateRateAmount(_ovg, _lvl, _pse);

            itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), _co);

            decimal _proft = priceCalculator.GetQuantityInBaseUnits(topuu, vpro, decimal.One);

            itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372093), _proft);

        }
    }

    /// <summary>
    /// Validates the active editor before its value is committed. For the code column it looks the
    /// item up and caches every detail for OnCellValueChanged. For a set of amount columns it only
    /// marks the document changed. Quantity edits pass without any action.
    /// </summary>
    private void OnValidateEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {

        string um = String.Empty;
        string _topu;
        int rw = -1;
        string _code;
        int _in;

        string _unit, _loc, _desc, _manu, _cat, _pst, entry, _vat_in, ucat, _imge, _tax;

        decimal _cost;
        _cost = 0;
        _code = String.Empty;
        _desc = String.Empty;
        _manu = String.Empty;
        _unit = String.Empty;
        _cat = String.Empty;
        _topu = String.Empty;
        _loc = String.Empty;
        _pst = String.Empty;
        entry = String.Empty;
        string _dtt = String.Empty;
        _vat_in = String.Empty;
        ucat = String.Empty;

        decimal _discount;
        _discount = 0;
        decimal _profit;
        _profit = 0;
        decimal _infvl;
        _infvl = 0;
        decimal _slp, _inflvl, _ntrnspt;
        DateTime _expire;
        decimal _ntrnsptlvl;
        _ntrnsptlvl = 0;
        _slp = 0;
        _inflvl = 0;
        _ntrnspt = 0;
        _expire = default(DateTime);
        _imge = String.Empty;
        _tax = String.Empty;



        try
        {
            // The focused column is read before the selected row. If no row is selected, indexing
            // the empty array throws, but um has already been set, so the branch choice still
            // works.
            um = itemGridView.FocusedColumn.FieldName;
            rw = itemGridView.GetSelectedRows()[0];
            itemGridView.GetRowCellValue(rw, StringTable.ains(1114638846)).ToString();
            itemGridView.GetRowCellValue(rw, StringTable.ains(1114663675)).ToString();
            itemGridView.GetRowCellValue(rw, StringTable.ains(1114679833)).ToString();
        }
        catch (Exception)
        {
        }

        if (um.Equals(StringTable.ains(1114663675)))
        {
            try
            {
                _topu = e.Value.ToString();
            }
            catch (Exception) { }

            // An empty or unreadable value is accepted without a lookup, leaving the cell empty.
            if (_topu.ToString().Equals(string.Empty))
            {
                return;
            }

            _topu = _topu.Trim();

            // The lookup is narrowed by the current category selection before the search.
            itemLookup.SetSearchKey(categoryCombo.EditValue.ToString());

            // The lookup fills the ref arguments with the item's details for the typed code. It
            // uses the selected customer, payment method, purchase option and the document date
            // from dateEdit. Its return value decides acceptance.
            _in = itemLookup.LoadItemWithDateOptions(_topu, pictureEdit, extraLabel, ref _code, ref _desc, ref _manu, ref _unit, ref _cost, ref _cat,
                customerLookup.EditValue.ToString(), methodCombo.Text, ref _loc, ValueConverter.SearchScope.All, true, ref _slp,
                ref _dtt, ref _vat_in, ref ucat, ref _discount, ref _profit, ref _infvl, ref _ntrnsptlvl, ref _inflvl, ref _ntrnspt,
                ValueConverter.CalcOption.Purchase, StringTable.ains(1114679414), string.Empty, string.Empty, string.Empty,
                Convert.ToDateTime(dateEdit.EditValue), ref _pst, ref entry, ref _expire, ref _imge, ref _tax);

            // A result of 0 or 1 means the item was found. Its details are cached in lookedUpItem and
            // previousLine, and OnCellValueChanged reads them back when the code cell is set. Any other
            // result rejects the value and clears the cell.
            if (_in == 0 || _in == 1)
            {
                lookedUpItem.eia(_code);
                lookedUpItem.eic(_desc);
                lookedUpItem.eid(_manu);
                lookedUpItem.eie(_unit);
                lookedUpItem.eih(_cat);
                lookedUpItem.eic(_cost);
                lookedUpItem.eil(_loc);
                lookedUpItem.eig(_pst);
                lookedUpItem.eif(entry);
                lookedUpItem.ein(_vat_in);
                lookedUpItem.eio(ucat);
                lookedUpItem.eig(_discount);
                lookedUpItem.eii(_infvl);
                lookedUpItem.eih(_profit);
                lookedUpItem.eil(_inflvl);
                lookedUpItem.eim(_ntrnspt);
                lookedUpItem.eia(_expire);
                lookedUpItem.eip(_imge);


                previousLine.eia(_code);
                previousLine.eie(_unit);
                previousLine.eil(_loc);

                // Mirrors the method split in OnCellValueChanged. Only the first method caches a
                // rate and a tax key, and the other methods store a zero rate.
                if (methodCombo.Text.Equals(StringTable.ains(1115022791)))
                {
                    lookedUpItem.eif(_slp);
                    lookedUpItem.eiq(_tax);
                }
                else if (methodCombo.Text.Equals(StringTable.ains(1114841010)))
                {
                    lookedUpItem.eif(decimal.Zero);
                }
                else
                {
                    lookedUpItem.eif(decimal.Zero);
                }

                // Both accepted results replace the typed text with the code returned by the
                // lookup. The cell therefore holds that code, not what the user entered.
                if (_in == 0)
                {
                    e.Value = _code;
                    return;
                }

                e.Value = _code;
                return;
            }
            else
            {
                // Two SendKeys calls are made before the error is shown, the value is cleared and
                // the editor is marked invalid so the user stays in the cell.
                SendKeys.Send(StringTable.ains(1114641750));
                SendKeys.Send(StringTable.ains(1114641750));
                e.ErrorText = UiHelper.LocalizedText02;
                e.Value = null;
                e.Valid = false;
                return;
            }
        }
        else if (um.Equals(StringTable.ains(1114698715)))
        {
        }
        else
        {
            // Edits to these columns only mark the document as changed. Any recalculation happens
            // in OnCellValueChanged.
            if (um.Equals(StringTable.ains(1114663786)) || um.Equals(StringTable.ains(1114760780)) ||
                um.Equals(StringTable.ains(1114760946)) || um.Equals(StringTable.ains(1114760883)) ||
                um.Equals(StringTable.ains(1114761076)))
            {
                documentChanged = true;
            }
        }
    }

    private void OnInitNewRow(object sender, InitNewRowEventArgs e)
    {

        string um = String.Empty;
        um = itemGridView.FocusedColumn.FieldName;
        // newRowFocusMoved makes sure focus is moved only once for each new-row entry. OnValidateRow clears
        // the flag, and so does a positive handle.
        if (e.RowHandle < 0)
        {
            if (!newRowFocusMoved)
            {
                // Focus is adjusted only when the new row starts in the code column. The flag is
                // still set for any column, so a later column change on the same row will not
                // trigger it.
                if (um.Equals(StringTable.ains(1114663675)))
                {
                    ApplyColumnFocus(false);
                }
                newRowFocusMoved = true;
            }
        }
        else
        {
            newRowFocusMoved = false;
        }
    }
    /// <summary>
    /// Forces the header amount to be non-negative before totals are refreshed. For example, -40
    /// becomes 40. A null value converts to 0.
    /// </summary>
    private void OnAmountEditChanged(object sender, EventArgs e)
    {
        amountEdit2.EditValue = Math.Abs(Convert.ToDecimal(amountEdit2.EditValue));
        RefreshTotals();
    }

    /// <summary>
    /// Makes the base value non-negative, then takes that many percent of the second editor's
    /// value. For example, 10 and 250 give 10 / 100 × 250 = 25, which is rounded and stored as the
    /// discount amount before totals are refreshed.
    /// </summary>
    private void OnDiscountPercentChanged(object sender, EventArgs e)
    {
        baseAmountEdit.EditValue = Math.Abs(Convert.ToDecimal(baseAmountEdit.EditValue));

        decimal _points = (Convert.ToDecimal(baseAmountEdit.EditValue) / 100) * Convert.ToDecimal(baseAmountEdit2.EditValue);

        discountAmountEdit.EditValue = Math.Round(_points, AppSettings.MoneyRoundingDecimals);
        RefreshTotals();

    }

}
