/*
 * Handles cell and editor events for a billing form's grid and fields. A click on one column opens
 * an amount dialog filled from the row's cells, then writes the edited values and a recalculated
 * total back to the row and refreshes the summary. When a grid cell editor is created, a negative
 * value in certain columns is replaced by its absolute value, and a zero quantity can become one.
 * Other handlers copy dialog or lookup results into form fields and set the dirty flag.
 * ComputeTotal multiplies a rate read from a parameterized query by a factor.
 */
using System;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class BillingForm : DevExpress.XtraEditors.XtraForm
{
	/// <summary>
	/// Acts only on clicks in one column. If reading a cell throws, the cells read before it keep
	/// their values and the rest stay at their defaults, so the dialog still opens.
	/// </summary>
	private void OnRowCellClick(object sender, RowCellClickEventArgs e)
	{
		decimal amount;
		string code;
		AmountDialog dialog;
		string fieldName;
		decimal price;
		price = default(decimal);
		amount = default(decimal);
		fieldName = String.Empty;
		code = String.Empty;
		try
		{
			// Any exception while reading the column name counts as an empty name, so the handler
			// returns without acting.
			fieldName = e.Column.FieldName;
		}
		catch (Exception)
		{
			fieldName = String.Empty;
		}
		if (String.IsNullOrEmpty(fieldName))
		{
			return;
		}
		if (fieldName == StringTable.ains(1114760759))
		{
			try
			{
				code = this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)).ToString();
				price = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114637804)));
				amount = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
				Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115372079)));
			}
			catch (Exception)
			{
			}
			dialog = new AmountDialog();
			dialog.SetText(code);
			dialog.SetAmount(amount);
			// Only a result of 1 counts as confirmation; any other result leaves the row
			// unchanged.
			if (dialog.ShowAndGetResult() == 1)
			{
				code = dialog.GetText();
				amount = dialog.GetAmount();
				// The total uses the price read before the dialog opened and the code and amount
				// returned by the dialog.
				decimal total = this.priceCalculator.CalculateRateAmount(price, amount, code);
				this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114887174), code);
				this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760759), amount);
				this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372079), amount);
				this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), total);
				// Runs after every cell is written, so the summary sees the new values.
				this.UpdateSummary();
			}
		}
	}

	/// <summary>
	/// The dialog's text is stored in calculationMethod. OnDiscountEditChanged is then called
	/// directly with null arguments so the dependent values are recomputed.
	/// </summary>
	private void OnAmountChanged2(object sender, EventArgs e)
	{
		decimal amount;
		AmountDialog dialog;
		amount = Convert.ToDecimal(this.amountEdit.EditValue);
		dialog = new AmountDialog();
		dialog.SetText(this.calculationMethod);
		dialog.SetAmount(amount);
		if (dialog.ShowAndGetResult() == 1)
		{
			this.calculationMethod = dialog.GetText();
			this.amountEdit.EditValue = dialog.GetAmount();
			this.OnDiscountEditChanged(null, null);
		}
	}

	private void OnRefreshClick(object sender, EventArgs e)
	{
		this.UpdateSummary();
		this.ResetViewMode();
	}

	private void OnSearchTextChanged(object sender, EventArgs e)
	{
		this.codeEdit.Text.Trim().Equals(this.documentKey);
	}

	private void OnFormClosing(object sender, CancelEventArgs e)
	{
	}

	private void OnCategoryChanged(object sender, EventArgs e)
	{
		this.remarks = this.categoryLookUp.EditValue.ToString();
	}

	private void ResolveValue(string code)
	{
		// A non-empty result replaces setting6. An empty result restores savedSetting6.
		string name = this.appDataService.GetFirstNameFor(code);
		if (name != String.Empty)
		{
			this.setting6 = name;
		}
		else
		{
			this.setting6 = this.savedSetting6;
		}
	}

	private void OnFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
	{
		// A negative handle allows editing of the amount column; any data row (handle 0 or above)
		// locks it.
		if (e.FocusedRowHandle < 0)
		{
			this.amountColumn.OptionsColumn.AllowEdit = true;
		}
		else
		{
			this.amountColumn.OptionsColumn.AllowEdit = false;
		}
	}

	private void OnCustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
	{
		decimal quantity;
		string fieldName = e.Column.FieldName;
		object cellValue;
		decimal value;
		int rowHandle = e.RowHandle;
		cellValue = e.CellValue;
		// Null and DBNull cells are skipped before any decimal conversion.
		if (cellValue == null)
		{
			return;
		}
		if (cellValue == DBNull.Value)
		{
			return;
		}
		if (fieldName.Equals(StringTable.ains(1114698715)))
		{
			quantity = default(decimal);
			quantity = Convert.ToDecimal(cellValue);
			if (quantity <= decimal.Zero)
			{
				// In the matching mode, a quantity of 0 is written back as 1, and a negative
				// quantity is written back unchanged. The next check then replaces it with its
				// absolute value; for example, -3 ends as 3. Outside that mode, zero stays.
				if (AppSettings.CurrentMode.Equals(StringTable.ains(1114674242)))
				{
					if (quantity == decimal.Zero)
					{
						quantity = decimal.One;
					}
					this.gridView.SetRowCellValue(rowHandle, fieldName, quantity);
				}
				if (quantity < decimal.Zero)
				{
					quantity = Math.Abs(quantity);
					this.gridView.SetRowCellValue(rowHandle, fieldName, quantity);
					return;
				}
			}
		}
		else if (fieldName.Equals(StringTable.ains(1114663786)) || fieldName.Equals(StringTable.ains(1114760780)) || fieldName.Equals(StringTable.ains(1114760759)))
		{
			value = default(decimal);
			value = Convert.ToDecimal(cellValue);
			// Zero is kept here; only negatives change, for example -12.5 becomes 12.5.
			if (value < decimal.Zero)
			{
				value = Math.Abs(value);
				this.gridView.SetRowCellValue(rowHandle, fieldName, value);
			}
		}
	}

	private void OnFormLoad2(object sender, EventArgs e)
	{
		this.OnCalculationRefresh(null, null);
		// The flag is set after the recalculation.
		this.isDirty = true;
	}

	private void OnEditCodeClick(object sender, EventArgs e)
	{
		CodeDialog dialog = new CodeDialog(StringTable.ains(1115435495), this.setting5, this.codeEdit2.EditValue.ToString(), this.categoryLookUp.EditValue.ToString());
		// Only a result of 1 stores the new value, resets the view and marks the form dirty.
		if (dialog.ShowInput() == 1)
		{
			this.setting5 = dialog.auri();
			this.ResetViewMode();
			this.isDirty = true;
		}
	}

	public decimal ComputeTotal(string firstKey, string secondKey, decimal factor)
	{
		new RecordWriter3();
		QueryRunner query = new QueryRunner(ConfigValues.Connection);
		query.SetSql(StringTable.ains(1115388032));
		query.AddParameter(StringTable.ains(1114667153), firstKey);
		query.AddParameter(StringTable.ains(1114790467), secondKey);
		DataTable table = null;
		query.Query(StringTable.ains(1114678444), ref table, true);
		decimal rate = default(decimal);
		// Each row overwrites rate, so the last row wins. With no rows the rate stays 0, so the
		// result is 0. For example, rates 2 then 5 with factor 3 return 15.
		foreach (object row in table.Rows)
		{
			rate = ValueConverter.ToDecimal(((DataRow)row)[StringTable.ains(1114783266)]);
		}
		return rate * factor;
	}

	protected override void Dispose(bool disposing)
	{
		// The components container is disposed only on explicit disposal; the base class is always
		// called.
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
}
