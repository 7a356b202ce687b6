using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class CalculationForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Starts a new record. While a record is being added or modified the user is only told its
    /// number and nothing changes.
    /// </summary>
    private void OnNewClick(object sender, EventArgs e)
    {
        if (!accessChecker.HasAccess(StringTable.Get(1115425486), PermissionChecker.AccessLevel.Add, true))
        {
            return;
        }
        if (dateMode == ValueConverter.EditMode.Edit || dateMode == ValueConverter.EditMode.New)
        {
            MessageBox.Show(string.Format(StringTable.Get(1114701672), codeEdit.EditValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }
        dateMode = ValueConverter.EditMode.New;
        ResetDocumentNumber();
        ApplyModeState();
        codeEdit.Focus();
    }

    private void OnSaveClick(object sender, EventArgs e)
    {
        ValueConverter.ShowWaitForm();
        SaveRecord(true);
        ValueConverter.CloseWaitForm();
    }

    private void OnCloseClick(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Saves and shows the success message as well as any error.
    /// </summary>
    private void OnGenerateClick(object sender, EventArgs e)
    {
        string message = string.Empty;
        ValueConverter.ShowWaitForm();
        SaveRecord(true, true, out message);
        ValueConverter.CloseWaitForm();
    }

    private int SaveRecord(bool bErrorWarning)
    {
        string message = string.Empty;
        return SaveRecord(bErrorWarning, out message);
    }

    /// <summary>
    /// Enables the rate only when the category is not the non-tax one.
    /// </summary>
    private void SetAmountEnabled()
    {
        rateEdit.Enabled = !categoryCombo.Text.Equals(AppSettings.NonTaxText);
    }

    /// <summary>
    /// Reprices every line for the current customer, category and rate. Lines of a record that is
    /// still loading keep the prices they were loaded with.
    /// </summary>
    private void RecalculateRows()
    {
        DataTable table = (DataTable)itemGrid.DataSource;
        if (!hasPending)
        {
            return;
        }
        SetAmountEnabled();
        if (table == null)
        {
            return;
        }
        foreach (DataRow row in table.Rows)
        {
            row.BeginEdit();
            string code = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
            string unit = ValueConverter.ToText(row[StringTable.Get(1114663655)]);
            decimal lineQuantity = ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
            string group = ValueConverter.ToText(row[StringTable.Get(1114769751)]);
            decimal price;
            if (group.Equals(string.Empty))
            {
                price = priceCalculator.GetUnitPrice(code, customerLookup.EditValue.ToString(), unit, lineQuantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue));
            }
            else
            {
                price = priceCalculator.GetUnitPrice(code, customerLookup.EditValue.ToString(), unit, lineQuantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue), group);
            }
            price = Math.Round(price, AppSettings.DecimalPlaces);
            row[StringTable.Get(1114663786)] = price;
            row[StringTable.Get(1114637804)] = Math.Round((price - ValueConverter.ToDecimal(row[StringTable.Get(1114760780)]) / 100 * price) * lineQuantity, AppSettings.DecimalPlaces);
            if (!ValueConverter.ToText(row[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
            {
                row[StringTable.Get(1114638846)] = StringTable.Get(1114642200);
            }
            row.EndEdit();
        }
        Recalculate();
    }

    /// <summary>
    /// Sets the commission rate, fee and rate code of every line from the type: for the first type
    /// modeKey decides where the rate comes from (item, base rate, customer or default); any other
    /// type clears rate, fee and rate code.
    /// </summary>
    private void ApplyModeToRows()
    {
        DataTable table = (DataTable)itemGrid.DataSource;
        if (table == null)
        {
            return;
        }
        foreach (DataRow row in table.Rows)
        {
            row.BeginEdit();
            string code = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
            string rateCode = ValueConverter.ToText(row[StringTable.Get(1114887174)]);
            if (typeCombo.Text.Equals(StringTable.Get(1115022791)))
            {
                decimal amount = ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]);
                decimal rate;
                if (modeKey.Equals(StringTable.Get(1114680445)))
                {
                    rate = priceCalculator.GetItemRate(code, out rateCode);
                }
                else if (modeKey.Equals(StringTable.Get(1114674242)))
                {
                    rate = baseRate;
                    rateCode = basisCode;
                }
                else if (modeKey.Equals(StringTable.Get(1114674298)))
                {
                    rate = priceCalculator.GetCustomerRate(codeEdit2.Text, out rateCode);
                }
                else
                {
                    rate = AppSettings.DefaultRate;
                    rateCode = AppSettings.DefaultRateCode;
                }
                row[StringTable.Get(1114760759)] = rate;
                row[StringTable.Get(1114833634)] = priceCalculator.CalculateFee(amount, rate, rateCode);
                row[StringTable.Get(1114887174)] = rateCode;
            }
            else
            {
                row[StringTable.Get(1114760759)] = decimal.Zero;
                row[StringTable.Get(1114833634)] = decimal.Zero;
                row[StringTable.Get(1114887174)] = string.Empty;
            }
            // Rows still carrying the marker they were loaded with keep it; any other row is
            // marked as changed.
            if (!ValueConverter.ToText(row[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
            {
                row[StringTable.Get(1114638846)] = StringTable.Get(1114642200);
            }
            row.EndEdit();
        }
        Recalculate();
    }

    /// <summary>
    /// Rebuilds entryTable from the stored lines and binds it to the grid. A failed query leaves
    /// the table and the grid as they were. Returned or paid quantities lock the customer, the
    /// category, the rate and their buttons.
    /// </summary>
    private void LoadItems(string code)
    {
        decimal returnedQuantity = decimal.Zero;
        decimal paidQuantity = decimal.Zero;
        dataClient.SetSql(StringTable.ains(1115389546));
        dataClient.AddParameter(StringTable.ains(1114698231), code);
        DataTable rows = null;
        if (dataClient.Query(StringTable.ains(1114678444), ref rows, true) > 0)
        {
            return;
        }
        BuildItemTable();
        if (rows != null)
        {
            foreach (DataRow source in rows.Rows)
            {
                DataRow newRow = entryTable.NewRow();
                int lineNo = Convert.ToInt32(ValueConverter.DigitsOnly(ValueConverter.ToText(source[StringTable.ains(1114679833)])));
                newRow[StringTable.ains(1114679833)] = ValueConverter.ToText(source[StringTable.ains(1114679833)]);
                if (isExempt && isPreferred)
                {
                    newRow[StringTable.ains(1114638846)] = StringTable.ains(1115302977);
                }
                else
                {
                    newRow[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                }
                newRow[StringTable.ains(1114769599)] = ValueConverter.ToText(source[StringTable.ains(1114769599)]);
                newRow[StringTable.ains(1114682231)] = ValueConverter.ToText(source[StringTable.ains(1114682231)]);
                newRow[StringTable.ains(1114698683)] = ValueConverter.ToInt(source[StringTable.ains(1114698683)]);
                newRow[StringTable.ains(1114663675)] = ValueConverter.ToText(source[StringTable.ains(1114663675)]);
                newRow[StringTable.ains(1114645252)] = ValueConverter.ToText(source[StringTable.ains(1114645252)]);
                newRow[StringTable.ains(1114698715)] = ValueConverter.ToDecimal(source[StringTable.ains(1114698715)]);
                newRow[StringTable.ains(1115387144)] = ValueConverter.ToDecimal(source[StringTable.ains(1114698715)]);
                newRow[StringTable.ains(1115372148)] = ValueConverter.ToDecimal(source[StringTable.ains(1115372148)]);
                newRow[StringTable.ains(1114663655)] = ValueConverter.ToText(source[StringTable.ains(1114663655)]);
                newRow[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(source[StringTable.ains(1114663786)]);
                newRow[StringTable.ains(1114760780)] = ValueConverter.ToDecimal(source[StringTable.ains(1114760780)]);
                newRow[StringTable.ains(1114760946)] = ValueConverter.ToDecimal(source[StringTable.ains(1114760946)]);
                newRow[StringTable.ains(1114760883)] = ValueConverter.ToDecimal(source[StringTable.ains(1114760883)]);
                newRow[StringTable.ains(1114761076)] = ValueConverter.ToDecimal(source[StringTable.ains(1114761076)]);
                newRow[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(source[StringTable.ains(1114637804)]);
                newRow[StringTable.ains(1114760759)] = ValueConverter.ToDecimal(source[StringTable.ains(1114760759)]);
                newRow[StringTable.ains(1115372050)] = ValueConverter.ToText(source[StringTable.ains(1115372050)]);
                newRow[StringTable.ains(1115415788)] = ValueConverter.ToText(source[StringTable.ains(1115415788)]);
                newRow[StringTable.ains(1114663320)] = ValueConverter.ToText(source[StringTable.ains(1114663320)]);
                newRow[StringTable.ains(1114676363)] = ValueConverter.ToText(source[StringTable.ains(1114676363)]);
                newRow[StringTable.ains(1114769580)] = ValueConverter.ToText(source[StringTable.ains(1114769580)]);
                newRow[StringTable.ains(1114833634)] = priceCalculator.CalculateFee(ValueConverter.ToDecimal(source[StringTable.ains(1114637804)]),
                    ValueConverter.ToDecimal(source[StringTable.ains(1114760759)]), ValueConverter.ToText(source[StringTable.ains(1114773093)]));
                newRow[StringTable.ains(1114769751)] = ValueConverter.ToText(source[StringTable.ains(1114769751)]);
                newRow[StringTable.ains(1114769789)] = ValueConverter.ToText(source[StringTable.ains(1114887198)]);
                newRow[StringTable.ains(1115372093)] = ValueConverter.ToDecimal(source[StringTable.ains(1115372093)]);
                newRow[StringTable.ains(1114887458)] = ValueConverter.FromDbNull(source[StringTable.ains(1114887458)]);
                newRow[StringTable.ains(1114771203)] = ValueConverter.ToText(source[StringTable.ains(1114771203)]);
                newRow[StringTable.ains(1114887174)] = ValueConverter.ToText(source[StringTable.ains(1114773093)]);
                newRow[StringTable.ains(1115372079)] = ValueConverter.ToDecimal(source[StringTable.ains(1114760759)]);
                entryTable.Rows.Add(newRow);
                returnedQuantity += ValueConverter.ToDecimal(source[StringTable.ains(1114887408)]);
                paidQuantity += ValueConverter.ToDecimal(source[StringTable.ains(1115389805)]);
                // entryCounter ends at the highest line number, so new lines number on from it.
                if (lineNo > entryCounter)
                {
                    entryCounter = lineNo;
                }
            }
        }
        itemGrid.DataSource = entryTable;
        Recalculate();
        if (returnedQuantity > 0 || paidQuantity > 0)
        {
            customerLookup.Properties.ReadOnly = true;
            resetButton.Enabled = false;
            categoryCombo.Properties.ReadOnly = true;
            rateEdit.Properties.ReadOnly = true;
            editButton.Enabled = false;
        }
    }

    /// <summary>
    /// Rebuilds detailTable from the stored sub-item rows, each marked unchanged. A failed query
    /// keeps the previous table.
    /// </summary>
    private void LoadSubItems(string code)
    {
        dataClient.SetSql(StringTable.ains(1115377787));
        dataClient.AddParameter(StringTable.ains(1114698231), code);
        DataTable rows = null;
        if (dataClient.Query(StringTable.ains(1114678444), ref rows, true) > 0)
        {
            return;
        }
        BuildPendingTable();
        if (rows != null)
        {
            foreach (DataRow source in rows.Rows)
            {
                DataRow newRow = detailTable.NewRow();
                newRow[StringTable.ains(1114679833)] = ValueConverter.ToText(source[StringTable.ains(1114679833)]);
                newRow[StringTable.ains(1115393228)] = ValueConverter.ToText(source[StringTable.ains(1115393228)]);
                newRow[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                newRow[StringTable.ains(1114663675)] = ValueConverter.ToText(source[StringTable.ains(1114663675)]);
                newRow[StringTable.ains(1115342924)] = ValueConverter.ToText(source[StringTable.ains(1115342924)]);
                newRow[StringTable.ains(1115378765)] = ValueConverter.ToText(source[StringTable.ains(1115378765)]);
                newRow[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(source[StringTable.ains(1114663786)]);
                detailTable.Rows.Add(newRow);
            }
        }
    }

    /// <summary>
    /// Rebuilds detailTable2 from the rate rows of the category chosen in categoryCombo2; the code
    /// is not part of the filter, so categoryCombo2 must be set before this runs.
    /// </summary>
    private void LoadRateTable(string code)
    {
        dataClient.SetSql(StringTable.ains(1115377699));
        dataClient.AddParameter(StringTable.ains(1114958484), categoryCombo2.Text);
        DataTable rows = null;
        if (dataClient.Query(StringTable.ains(1114678444), ref rows, true) > 0)
        {
            return;
        }
        BuildHistoryTable();
        if (rows != null)
        {
            foreach (DataRow source in rows.Rows)
            {
                DataRow newRow = detailTable2.NewRow();
                newRow[StringTable.ains(1114679833)] = ValueConverter.ToText(source[StringTable.ains(1114679833)]);
                newRow[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                newRow[StringTable.ains(1114663675)] = ValueConverter.ToText(source[StringTable.ains(1114663675)]);
                newRow[StringTable.ains(1115342924)] = ValueConverter.ToText(source[StringTable.ains(1115342924)]);
                newRow[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(source[StringTable.ains(1114663786)]);
                detailTable2.Rows.Add(newRow);
            }
        }
    }
}
