/*
 * Repricing of the selected grid line, a lookup-based total conversion, and loading and saving of
 * a document's header and detail records for this edit form. LoadDocument2 copies one query row
 * into the form's fields. FillRequestParameters later writes those same fields back as commands on
 * a caller-supplied RecordWriter3, so the fields are the state shared between load and save. The
 * header is inserted or updated depending on whether documentNumber is blank. The detail record is
 * inserted or updated depending on Calculator.HasRecordsFor and loadMode.
 */
#region Using Directives

using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;

#endregion

public sealed partial class DocumentEditForm3 : DevExpress.XtraEditors.XtraForm
{

	#region " Eject "

	/// <summary>
	/// Disposes the designer container only on the explicit disposing path, then lets the base form
	/// release its own resources.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}


	#endregion


	#region " Events "

	/// <summary>
	/// Reprices the first selected grid row. It reads the row's cells, lets the user confirm or
	/// change a code in FieldValidator2, prices the item with or without that code, and writes the
	/// rounded price and the code back into the row.
	/// </summary>
	private void RecalculateSelectedRow(object sender, EventArgs e)
	{
		// Without view permission the handler returns silently and the grid is left unchanged.
		if (!accessChecker.HasAccess(StringTable.ains(1115387290), PermissionChecker.AccessLevel.View, true))
		{
			return;
		}
		// These defaults matter because any exception while reading cells is swallowed. For
		// example, with no selected row GetSelectedRows()[0] throws, prime_code stays empty and
		// the message below is shown. If prime_code is read but a later cell is null, prime_code
		// is kept and the remaining values stay empty or zero.
		int selectedIndex = -1;
		string prime_code = string.Empty;
		FieldValidator2 validator;
		decimal num;
		string lot_no;
		string retn_unit = string.Empty;
		lot_no = string.Empty;
		num = 0m;
		decimal d2 = default(decimal);
		try
		{
			selectedIndex = gridView.GetSelectedRows()[0];
			prime_code = gridView.GetRowCellValue(selectedIndex, StringTable.ains(1114663675)).ToString();
			gridView.GetRowCellValue(selectedIndex, StringTable.ains(1114679833)).ToString();
			retn_unit = gridView.GetRowCellValue(selectedIndex, StringTable.ains(1114769751)).ToString();
			lot_no = gridView.GetRowCellValue(selectedIndex, StringTable.ains(1114663655)).ToString();
			d2 = Convert.ToDecimal(gridView.GetRowCellValue(selectedIndex, StringTable.ains(1114698715)));
		}
		catch (Exception)
		{
		}
		if (prime_code.Equals(string.Empty))
		{
			MessageBox.Show(string.Format(StringTable.ains(1115376649), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		validator = new FieldValidator2(prime_code);
		validator.SetCode(retn_unit);
		// Only a result that casts to zero reprices the row; any other result leaves the row
		// untouched.
		if ((int)validator.ShowValidation() == 0)
		{
			// An empty code uses the plain price lookup; a non-empty code is passed to the
			// level-specific lookup. Both calls require customerLookUp to hold a value, since its
			// EditValue is converted with ToString.
			if (validator.GetCode().Equals(string.Empty))
			{
				num = priceCalculator.GetItemPrice(prime_code, customerLookUp.EditValue.ToString(), lot_no, d2, regionComboBox.Text, Convert.ToDecimal(amountTextBox.EditValue));
			}
			else
			{
				num = priceCalculator.GetItemPriceForLevel(prime_code, customerLookUp.EditValue.ToString(), lot_no, d2, regionComboBox.Text, Convert.ToDecimal(amountTextBox.EditValue), validator.GetCode());
			}
			// Math.Round on a decimal rounds midpoints to even. With two decimals, 2.345 becomes
			// 2.34 and 2.355 becomes 2.36.
			num = System.Math.Round(num, AppSettings.MoneyRoundingDecimals);
			gridView.SetRowCellValue(selectedIndex, StringTable.ains(1114663786), num);
			// The code is written to the same column that SetCode read it from, so the next
			// recalculation of this row starts from the chosen code.
			gridView.SetRowCellValue(selectedIndex, StringTable.ains(1114769751), validator.GetCode());
			gridView.RefreshData();
		}
	}

	/// <summary>
	/// Looks up a factor for the two keys and returns factor times qty. With a factor of 12 and qty
	/// 3 it returns 36; when no row comes back, num stays 0 and the result is 0.
	/// </summary>
	public decimal CalculateConvertedTotal(string heel, string bed_typ, decimal qty)
	{
		new RecordWriter3();
		QueryRunner query = new QueryRunner(ConfigValues.Session);
		query.SetSql(StringTable.ains(1115388032));
		query.AddParameter(StringTable.ains(1114667153), heel);
		query.AddParameter(StringTable.ains(1114790467), bed_typ);
		DataTable aa = null;
		query.Query(StringTable.ains(1114678444), ref aa, true);
		decimal num = 0m;
		// Each row overwrites num, so when several rows match, the last one wins.
		foreach (DataRow dataRow in aa.Rows)
		{
			num = ValueConverter.ToDecimal(dataRow[StringTable.ains(1114783266)]);
		}
		return num * qty;
	}

	#endregion


	#region " Methods "

	/// <summary>
	/// Queues two commands on the caller's writer: first the header, then the detail record. The
	/// caller owns the writer and decides when the batch runs.
	/// </summary>
	private void FillRequestParameters(string ipos_id, string pub_no, ref RecordWriter3 that)
	{
		// documentNumber must not be null here, because Trim is called on it.
		if (documentNumber.Trim().Equals(string.Empty))
		{
			// The new number is stored in the field before the insert so that the detail command
			// below links to the same number.
			documentNumber = Calculator.GetNextNumber(StringTable.ains(1114742951), StringTable.ains(1114655535));
			that.Begin(RecordWriter3.BatchAction.Insert, StringTable.ains(1114742951));
			that.SetValue(StringTable.ains(1114655535), documentNumber);
			that.SetValue(StringTable.ains(1115433076), customerLookUp.EditValue);
			that.SetValue(StringTable.ains(1114769323), firstName);
			that.SetValue(StringTable.ains(1114768472), itemBarcode);
			that.SetValue(StringTable.ains(1114768469), itemName);
			that.SetValue(StringTable.ains(1114768125), city);
			that.SetValue(StringTable.ains(1114768224), batchCode);
			that.SetValue(StringTable.ains(1114768145), country);
			that.SetValue(StringTable.ains(1114769311), itemCost);
			// Office code is written only on insert, so an update leaves that column out of the
			// command.
			that.SetValue(StringTable.ains(1114749296), AppSettings.OfficeCode);
			// Optional text fields are added only when non-empty. On update, a blank form value is
			// therefore left out of the command instead of being written as empty.
			if (!string.IsNullOrEmpty(itemSerial))
			{
				that.SetValue(StringTable.ains(1114768110), itemSerial);
			}
			if (!string.IsNullOrEmpty(comment))
			{
				that.SetValue(StringTable.ains(1114768018), comment);
			}
			if (!string.IsNullOrEmpty(barcode))
			{
				that.SetValue(StringTable.ains(1114768208), barcode);
			}
			if (!string.IsNullOrEmpty(expiryValue))
			{
				that.SetValue(StringTable.ains(1114768199), expiryValue);
			}
			if (!string.IsNullOrEmpty(batchNumber))
			{
				that.SetValue(StringTable.ains(1114768056), batchNumber);
			}
			if (!string.IsNullOrEmpty(itemPackSize))
			{
				that.SetValue(StringTable.ains(1114768043), itemPackSize);
			}
			if (!string.IsNullOrEmpty(itemPackUnit))
			{
				that.SetValue(StringTable.ains(1114768132), itemPackUnit);
			}
			if (!string.IsNullOrEmpty(barcodeText))
			{
				that.SetValue(StringTable.ains(1114768172), barcodeText);
			}
			that.EndCommand();
		}
		else
		{
			that.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1114742951));
			that.SetValue(StringTable.ains(1115433076), customerLookUp.EditValue);
			that.SetValue(StringTable.ains(1114769323), firstName);
			that.SetValue(StringTable.ains(1114768472), itemBarcode);
			that.SetValue(StringTable.ains(1114768469), itemName);
			that.SetValue(StringTable.ains(1114768125), city);
			that.SetValue(StringTable.ains(1114768224), batchCode);
			that.SetValue(StringTable.ains(1114768145), country);
			that.SetValue(StringTable.ains(1114769311), itemCost);
			if (!string.IsNullOrEmpty(itemSerial))
			{
				that.SetValue(StringTable.ains(1114768110), itemSerial);
			}
			if (!string.IsNullOrEmpty(comment))
			{
				that.SetValue(StringTable.ains(1114768018), comment);
			}
			if (!string.IsNullOrEmpty(barcode))
			{
				that.SetValue(StringTable.ains(1114768208), barcode);
			}
			if (!string.IsNullOrEmpty(expiryValue))
			{
				that.SetValue(StringTable.ains(1114768199), expiryValue);
			}
			if (!string.IsNullOrEmpty(batchNumber))
			{
				that.SetValue(StringTable.ains(1114768056), batchNumber);
			}
			if (!string.IsNullOrEmpty(itemPackSize))
			{
				that.SetValue(StringTable.ains(1114768043), itemPackSize);
			}
			if (!string.IsNullOrEmpty(itemPackUnit))
			{
				that.SetValue(StringTable.ains(1114768132), itemPackUnit);
			}
			if (!string.IsNullOrEmpty(barcodeText))
			{
				that.SetValue(StringTable.ains(1114768172), barcodeText);
			}
			// Limits the header update to the row whose key column equals documentNumber.
			that.AddWhere(StringTable.ains(1114655535), StringTable.ains(1114673589), documentNumber, StringTable.ains(1114674021));
			that.EndCommand();
		}
		// New mode always inserts a detail record, even when records already exist for pub_no.
		// Edit mode inserts only when none exist; otherwise it updates.
		if (!Calculator.HasRecordsFor(pub_no) || loadMode == ValueConverter.EditMode.New)
		{
			that.Begin(RecordWriter3.BatchAction.Insert, StringTable.ains(1114743478));
			that.SetValue(StringTable.ains(1114743482), pub_no);
			that.SetValue(StringTable.ains(1114743258), documentNumber);
			that.SetValue(StringTable.ains(1115065736), itemAlias);
			that.SetValue(StringTable.ains(1115065793), itemPosition);
			that.SetValue(StringTable.ains(1115065832), filterText);
			that.SetValue(StringTable.ains(1115065852), commissionRate);
			that.SetValue(StringTable.ains(1115433061), baseAmount);
			that.SetValue(StringTable.ains(1114745477), lineTotal);
			that.SetValue(StringTable.ains(1115065830), isActive);
			// These three columns get fixed values on insert only; the update branch never sets
			// them.
			that.SetValue(StringTable.ains(1115423101), StringTable.ains(1115135530));
			that.SetValue(StringTable.ains(1115423087), string.Empty);
			that.SetValue(StringTable.ains(1115423004), string.Empty);
			that.SetValue(StringTable.ains(1115426685), itemPackNote);
			that.EndCommand();
			return;
		}
		that.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1114743478));
		that.SetValue(StringTable.ains(1114743482), pub_no);
		that.SetValue(StringTable.ains(1114743258), documentNumber);
		that.SetValue(StringTable.ains(1115065736), itemAlias);
		// In Edit mode a negative itemPosition is replaced by absoluteQuantity. For example, if 5
		// was loaded and itemPosition was later set to -2, 5 is written.
		if (loadMode == ValueConverter.EditMode.Edit && itemPosition < 0)
		{
			that.SetValue(StringTable.ains(1115065793), absoluteQuantity);
		}
		else
		{
			that.SetValue(StringTable.ains(1115065793), itemPosition);
		}
		that.SetValue(StringTable.ains(1115065832), filterText);
		that.SetValue(StringTable.ains(1115065852), commissionRate);
		that.SetValue(StringTable.ains(1115433061), baseAmount);
		that.SetValue(StringTable.ains(1114745477), lineTotal);
		that.SetValue(StringTable.ains(1115065830), isActive);
		that.SetValue(StringTable.ains(1115426685), itemPackNote);
		// The detail row is matched by NameText, while pub_no is written into that same column, so
		// this update can also change the row's key.
		that.AddWhere(StringTable.ains(1114743482), StringTable.ains(1114673589), NameText, string.Empty);
		that.EndCommand();
	}

	/// <summary>
	/// Loads one document's stored values into the form fields that FillRequestParameters later
	/// saves, taking them from the first row of a query keyed by heel.
	/// </summary>
	private void LoadDocument2(string heel)
	{
		dataAccess.SetSql(StringTable.ains(1115432977));
		dataAccess.AddParameter(StringTable.ains(1114698231), heel);
		DataTable aa = null;
		// A positive result from Query skips loading and leaves every field with its previous
		// value.
		if (dataAccess.Query(StringTable.ains(1114678444), ref aa, true) > 0)
		{
			return;
		}
		// A null or empty table also leaves the fields unchanged. Only the first row is read; any
		// further rows are ignored.
		if (aa != null && aa.Rows.Count > 0)
		{
			documentNumber = ValueConverter.ToText(aa.Rows[0][StringTable.ains(1115433345)]);
			firstName = ValueConverter.ToText(aa.Rows[0][StringTable.ains(1114769323)]);
			itemBarcode = ValueConverter.ToText(aa.Rows[0][StringTable.ains(1114768472)]);
			itemName = ValueConverter.ToText(aa.Rows[0][StringTable.ains(1114768469)]);
			city = ValueConverter.ToText(aa.Rows[0][StringTable.ains(1114768125)]);
			batchCode = ValueConverter.ToText(aa.Rows[0][StringTable.ains(1114768224)]);
			country = ValueConverter.ToText(aa.Rows[0][StringTable.ains(1114768145)]);
			itemCost = ValueConverter.ToText(aa.Rows[0][StringTable.ains(1114769311)]);
			commissionRate = ValueConverter.ToDecimal(aa.Rows[0][StringTable.ains(1115065852)]);
			baseAmount = ValueConverter.ToDecimal(aa.Rows[0][StringTable.ains(1115433061)]);
			itemAlias = ValueConverter.ToText(aa.Rows[0][StringTable.ains(1115065736)]);
			// The same column fills both itemPosition and absoluteQuantity, so absoluteQuantity
			// keeps the loaded value for the negative-position case in FillRequestParameters.
			itemPosition = ValueConverter.ToInt(aa.Rows[0][StringTable.ains(1115065793)]);
			absoluteQuantity = ValueConverter.ToInt(aa.Rows[0][StringTable.ains(1115065793)]);
			filterText = ValueConverter.ToText(aa.Rows[0][StringTable.ains(1115065832)]);
			lineTotal = ValueConverter.ToDecimal(aa.Rows[0][StringTable.ains(1114745477)]);
			isActive = ValueConverter.ToBool(aa.Rows[0][StringTable.ains(1115065830)]);
			barcode = ValueConverter.ToText(aa.Rows[0][StringTable.ains(1114768208)]);
			expiryValue = ValueConverter.ToText(aa.Rows[0][StringTable.ains(1114768199)]);
			batchNumber = ValueConverter.ToText(aa.Rows[0][StringTable.ains(1114768056)]);
			itemPackSize = ValueConverter.ToText(aa.Rows[0][StringTable.ains(1114768043)]);
			itemPackUnit = ValueConverter.ToText(aa.Rows[0][StringTable.ains(1114768132)]);
			barcodeText = ValueConverter.ToText(aa.Rows[0][StringTable.ains(1114768172)]);
			itemSerial = ValueConverter.ToText(aa.Rows[0][StringTable.ains(1114768110)]);
			comment = ValueConverter.ToText(aa.Rows[0][StringTable.ains(1114768018)]);
			itemPackNote = ValueConverter.ToText(aa.Rows[0][StringTable.ains(1115426685)]);
		}
	}

	#endregion

}
