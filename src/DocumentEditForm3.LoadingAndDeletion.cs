/*
 * Loads a stored document's header, detail rows and source rows into the form's controls and
 * DataTables, recalculates line prices and rates, and queues or runs the database commands that
 * save line changes or delete the document. Queries go through DuplicateChecker6 as SetSql, then
 * AddParameter, then Query, and a Query result above zero makes the method return at once. Writes
 * are queued on a RecordWriter3 as Begin, then SetValue or AddWhere, then EndCommand; in this code
 * only DeleteDocument calls Execute. Rows in lineTable and itemTable carry a state column whose
 * marker values tell later steps whether a row is loaded, changed or new. The loadMode field
 * decides what LoadDocument, DeleteDocument and OnConfirmClick do, and each of them ends by
 * calling ApplyModeState after changing it.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

public sealed partial class DocumentEditForm3 : XtraForm
{
	/// <summary>
	/// Queues one delete for each stored row that matches both the document number and the code,
	/// keyed by that row's line key. Nothing runs until the caller executes the writer.
	/// </summary>
	private void WriteCodeRecords(string documentNo, string code, ref RecordWriter3 writer)
	{
		string lineKey = string.Empty;

		DuplicateChecker6.SetSql(StringTable.ains(1115470932));
		DuplicateChecker6.AddParameter(StringTable.ains(1114698231), documentNo);
		DuplicateChecker6.AddParameter(StringTable.ains(1115388664), code);
		DataTable result = null;
		// A Query result above zero means the query failed, so no delete is queued.
		bool failed = DuplicateChecker6.Query(StringTable.ains(1114678444), ref result, true) > 0;
		if (failed)
		{
			return;
		}
		foreach (DataRow row in result.Rows)
		{
			lineKey = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
			writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1115470894));
			writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), lineKey, string.Empty);
			writer.EndCommand();
		}
	}

	/// <summary>
	/// Builds the writer commands that bring the stored lines in line with lineTable. The first
	/// pass deletes stored lines whose key is no longer in lineTable. The second pass updates rows
	/// that carry the changed marker and inserts rows that carry the new marker. Rows with any
	/// other marker, such as the one LoadSourceRows sets, produce no command.
	/// </summary>
	private void WriteChangedItems(ref RecordWriter3 writer)
	{
		string documentNo = string.Empty;
		string lineKey = string.Empty;

		string label;
		DataTable existing;
		string rowKey;
		decimal amount;

		amount = default(decimal);
		label = string.Empty;
		// This value, taken from NameText, is only used for the lookup of the stored lines.
		documentNo = NameText.Trim();
		DuplicateChecker6.SetSql(StringTable.ains(1115471061));
		DuplicateChecker6.AddParameter(StringTable.ains(1114698231), documentNo);
		existing = null;
		bool failed = DuplicateChecker6.Query(StringTable.ains(1114678444), ref existing, true) > 0;
		if (failed)
		{
			return;
		}
		foreach (DataRow existingRow in existing.Rows)
		{
			lineKey = ValueConverter.ToText(existingRow[StringTable.ains(1114679833)]);
			// FindRowIndex returns -1 when no lineTable row has this key, so only lines removed
			// from the table get a delete.
			bool removed = ValueConverter.FindRowIndex(this.lineTable, StringTable.ains(1114679833), lineKey) == -1;
			if (removed)
			{
				writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1115470894));
				writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), lineKey, string.Empty);
				writer.EndCommand();
			}
		}
		// The document number is read again from the name editor's text. This value is the one
		// written on updates and used as the prefix on inserts.
		documentNo = ((Control)this.NameEdit).Text.Trim();
		foreach (DataRow row in this.lineTable.Rows)
		{
			rowKey = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
			string itemCode = ValueConverter.ToText(row[StringTable.ains(1115390203)]);
			// Amount and label come from itemTable by the row's item code and are written
			// unchanged on both the update and the insert.
			UiHelper.ReadAmountAndLabel(this.itemTable, itemCode, ref amount, ref label);
			// The changed marker is tested first, so a row is either updated or inserted, never
			// both.
			bool modified = ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642200));
			if (modified)
			{
				ValueConverter.ToText(ValueConverter.FindRow(existing, StringTable.ains(1114679833), rowKey)[StringTable.ains(1114773296)]);
				ValueConverter.ToText(row[StringTable.ains(1114773296)]);
				// The update rewrites every column, including the key itself, and filters on the
				// row's current key. The time column always gets the current time.
				writer.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1115470894));
				writer.SetValue(StringTable.ains(1114679833), ValueConverter.ToText(row[StringTable.ains(1114679833)]));
				writer.SetValue(StringTable.ains(1115390203), ValueConverter.ToText(row[StringTable.ains(1115390203)]));
				writer.SetValue(StringTable.ains(1114679816), documentNo);
				writer.SetValue(StringTable.ains(1114682231), this.documentType);
				writer.SetValue(StringTable.ains(1114663675), ValueConverter.ToText(row[StringTable.ains(1114663675)]));
				writer.SetValue(StringTable.ains(1114773296), ValueConverter.ToText(row[StringTable.ains(1114773296)]));
				writer.SetValue(StringTable.ains(1114698715), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]));
				writer.SetValue(StringTable.ains(1114663655), ValueConverter.ToText(row[StringTable.ains(1114663655)]));
				writer.SetValue(StringTable.ains(1114663786), ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]));
				writer.SetValue(StringTable.ains(1115389417), amount);
				writer.SetValue(StringTable.ains(1115463159), label);
				writer.SetValue(StringTable.ains(1114637804), ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]));
				writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
				// The line-type value moves between two column names here. LoadSourceRows maps it
				// back the other way, so a saved and reloaded row keeps the same value.
				writer.SetValue(StringTable.ains(1115470988), ValueConverter.ToText(row[StringTable.ains(1114700248)]));
				writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), rowKey, string.Empty);
				writer.EndCommand();
			}
			else
			{
				bool added = ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196));
				if (added)
				{
					string newKey;
					// New keys and codes get the document number as a prefix. For example,
					// document "D1" and row key "7" store "D17". The in-memory row keeps the key
					// without the prefix.
					newKey = documentNo + ValueConverter.ToText(row[StringTable.ains(1114679833)]);
					string newCode;
					newCode = documentNo + ValueConverter.ToText(row[StringTable.ains(1115390203)]);
					writer.Begin(RecordWriter3.BatchAction.Insert, StringTable.ains(1115470894));
					writer.SetValue(StringTable.ains(1114679833), newKey);
					writer.SetValue(StringTable.ains(1115390203), newCode);
					writer.SetValue(StringTable.ains(1114679816), documentNo);
					writer.SetValue(StringTable.ains(1114682231), this.documentType);
					writer.SetValue(StringTable.ains(1114663675), ValueConverter.ToText(row[StringTable.ains(1114663675)]));
					writer.SetValue(StringTable.ains(1114773296), ValueConverter.ToText(row[StringTable.ains(1114773296)]));
					writer.SetValue(StringTable.ains(1114698715), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]));
					writer.SetValue(StringTable.ains(1114663655), ValueConverter.ToText(row[StringTable.ains(1114663655)]));
					writer.SetValue(StringTable.ains(1114663786), ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]));
					writer.SetValue(StringTable.ains(1115389417), amount);
					writer.SetValue(StringTable.ains(1115463159), label);
					writer.SetValue(StringTable.ains(1114637804), ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]));
					writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
					writer.SetValue(StringTable.ains(1115470988), ValueConverter.ToText(row[StringTable.ains(1114700248)]));
					writer.EndCommand();
				}
			}
		}
	}

	/// <summary>
	/// Reads the header row for documentNo and copies its fields into editors and fields. It then
	/// recalculates, loads the detail rows, applies the read-only lock and switches to Modified
	/// mode. LoadDocument2 runs last.
	/// </summary>
	private void LoadDocument(string documentNo)
	{
		DuplicateChecker6.SetSql(StringTable.ains(1115469635));
		DuplicateChecker6.AddParameter(StringTable.ains(1114698231), documentNo);
		DataTable header = null;
		// On query failure the method returns before ResetEntry, so the form keeps whatever it was
		// showing.
		bool failed = DuplicateChecker6.Query(StringTable.ains(1114678444), ref header, true) > 0;
		if (failed)
		{
			return;
		}
		this.ResetEntry();
		// SaveHistory runs unless skipAudit is set. It runs before the header is checked for rows.
		bool audit = !this.skipAudit;
		if (audit)
		{
			this.Calculator.SaveHistory(documentNo, this.bindingKey, true, ValueConverter.GetMachineName(), PermissionChecker.ChildSettings);
		}
		// With no header row the form stays reset and loadMode is left as it was.
		bool found = header != null && header.Rows.Count > 0;
		if (found)
		{
			// Only the first header row is read. Any further rows are ignored.
			this.NameEdit.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.ains(1114679816)]);
			this.descriptionEdit.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.ains(1114698511)]);
			this.termsValue = ValueConverter.ToText(header.Rows[0][StringTable.ains(1115361941)]);
			// termsValue and termsCombo are both filled from the same column.
			this.termsCombo.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.ains(1115361941)]);
			this.documentDate.EditValue = ValueConverter.FromDbNull(header.Rows[0][StringTable.ains(1114686090)]);
			this.customerLookUp.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.ains(1114698741)]);
			this.currencyText = ValueConverter.ToText(header.Rows[0][StringTable.ains(1115386425)]);
			this.typeText = ValueConverter.ToText(header.Rows[0][StringTable.ains(1115386409)]);
			this.notesText = ValueConverter.ToText(header.Rows[0][StringTable.ains(1115386586)]);
			this.termsText = ValueConverter.ToText(header.Rows[0][StringTable.ains(1115386571)]);
			// clientLookup, currencyText and FirstFilter all read the same column.
			this.clientLookup.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.ains(1115386425)]);
			this.dateBox.EditValue = ValueConverter.FromDbNull(header.Rows[0][StringTable.ains(1115367531)]);
			this.regionComboBox.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.ains(1114681173)]);
			this.amountTextBox.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.ains(1114698528)]);
			this.notesMemo.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.ains(1114686122)]);
			this.GrossTotalEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.ains(1114645807)]);
			this.DiscountPercentEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.ains(1115417659)]);
			this.SurchargeAmountEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.ains(1114760759)]);
			this.GrandTotalEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.ains(1115372470)]);
			this.typeCombo.EditValue = UiHelper.MapLevelReverse(ValueConverter.ToText(header.Rows[0][StringTable.ains(1114700248)]));
			this.AdditionalEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.ains(1115372422)]);
			// When the column holds a boolean, the mode becomes "true" or "false", lower-cased
			// from bool.ToString(). Otherwise it falls back to the text of a second column.
			bool hasMode = ValueConverter.ToNullableBool(header.Rows[0][StringTable.ains(1115417916)]).HasValue;
			if (hasMode)
			{
				string mode = ValueConverter.ToBool(header.Rows[0][StringTable.ains(1115417916)]).ToString();
				this.AddToTotalMode = mode.ToLower();
			}
			else
			{
				this.AddToTotalMode = ValueConverter.ToText(header.Rows[0][StringTable.ains(1115417890)]);
			}
			this.PaidEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.ains(1115346981)]);
			this.SurchargeModeCombo.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.ains(1114887335)]);
			// The four filters read the same columns as currencyText, typeText, notesText and
			// termsText above.
			this.FirstFilter = ValueConverter.ToText(header.Rows[0][StringTable.ains(1115386425)]);
			this.SecondFilter = ValueConverter.ToText(header.Rows[0][StringTable.ains(1115386409)]);
			this.ThirdFilter = ValueConverter.ToText(header.Rows[0][StringTable.ains(1115386586)]);
			this.FourthFilter = ValueConverter.ToText(header.Rows[0][StringTable.ains(1115386571)]);
			this.FirstAmount = ValueConverter.ToDecimal(header.Rows[0][StringTable.ains(1115386729)]);
			this.SecondAmount = ValueConverter.ToDecimal(header.Rows[0][StringTable.ains(1115386727)]);
			this.ThirdAmount = ValueConverter.ToDecimal(header.Rows[0][StringTable.ains(1115386645)]);
			this.FourthAmount = ValueConverter.ToDecimal(header.Rows[0][StringTable.ains(1115386627)]);
			this.RoundingMode = ValueConverter.ToText(header.Rows[0][StringTable.ains(1114773093)]);
			// The surcharge percent editor and exchangeRate are both loaded from the same column.
			this.SurchargePercentEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.ains(1115149258)]);
			this.exchangeRate = ValueConverter.ToDecimal(header.Rows[0][StringTable.ains(1115149258)]);
			this.captionA = ValueConverter.ToText(header.Rows[0][StringTable.ains(1115417643)]);
			this.captionB = ValueConverter.ToText(header.Rows[0][StringTable.ains(1115417305)]);
			// captionC is only overwritten when the column has text. An empty value leaves
			// captionC as it was.
			bool hasCaption = !string.IsNullOrEmpty(ValueConverter.ToText(header.Rows[0][StringTable.ains(1115417843)]));
			if (hasCaption)
			{
				this.captionC = ValueConverter.ToText(header.Rows[0][StringTable.ains(1115417843)]);
			}
			// customerLookUp.EditValue was just set from text above, so ToString() gets that text.
			this.lastCustomer = this.customerLookUp.EditValue.ToString();
			this.itemDescription = ValueConverter.ToText(header.Rows[0][StringTable.ains(1115062668)]);
			// RecalculateFromSource runs after all header values are in place and before the
			// detail rows are loaded.
			this.RecalculateFromSource();
			this.LoadDetailRows(documentNo);
			decimal linkedAmount = ValueConverter.ToDecimal(header.Rows[0][StringTable.ains(1115468808)]);
			// The lock is tested against the mode the form was opened in. It must run before the
			// mode is switched to Modified below, or it could never match Edit.
			bool locked = this.loadMode == ValueConverter.EditMode.Edit && linkedAmount > 0m;
			if (locked)
			{
				this.customerLookUp.Properties.ReadOnly = true;
				this.codeSearchBox.Properties.ReadOnly = true;
				this.reserveButton.Enabled = false;
				this.addButton.Enabled = false;
				this.NameEdit.Properties.ReadOnly = true;
				this.SurchargeModeCombo.Enabled = false;
				this.PaidEdit.Properties.ReadOnly = true;
				this.DiscountPercentEdit.Properties.ReadOnly = true;
				this.DeductionEdit.Properties.ReadOnly = true;
				this.scanButton.Enabled = false;
			}
			// After loading, the form always ends in Modified mode, whatever mode it was opened in.
			this.loadMode = ValueConverter.EditMode.Modified;
			// ApplyModeState runs after the switch to Modified. OnSelectionChanged is then called
			// directly with null sender and args.
			this.ApplyModeState();
			this.OnSelectionChanged(null, null);
			this.LoadDocument2(documentNo);
		}
	}

	/// <summary>
	/// Rebuilds itemTable from the stored detail rows and binds it to ItemsGrid. It also raises
	/// rowCount to the highest numeric part found in the line keys.
	/// </summary>
	private void LoadDetailRows(string documentNo)
	{
		DataTable details;

		int index;
		DataRow newRow;
		decimal rate;

		int lineNumber = 0;
		DuplicateChecker6.SetSql(StringTable.ains(1115471037));
		DuplicateChecker6.AddParameter(StringTable.ains(1114698231), documentNo);
		details = null;
		// On failure the old itemTable and grid binding are kept, because CreateItemTable has not
		// run yet.
		bool failed = DuplicateChecker6.Query(StringTable.ains(1114678444), ref details, true) > 0;
		if (failed)
		{
			return;
		}
		this.CreateItemTable();
		bool hasRows = details != null;
		if (hasRows)
		{
			for (index = 0; index < details.Rows.Count; index++)
			{
				newRow = this.itemTable.NewRow();
				// Only the digits of the key are converted. For example, "L0012" gives 12, which
				// is compared with rowCount below.
				lineNumber = Convert.ToInt32(ValueConverter.DigitsOnly(ValueConverter.ToText(details.Rows[index][StringTable.ains(1114679833)])));
				newRow[StringTable.ains(1114679833)] = ValueConverter.ToText(details.Rows[index][StringTable.ains(1114679833)]);
				// Every loaded row gets the loaded marker. RecalculateAmounts and RecalculateCosts
				// replace it with the changed marker, unless the row holds the new marker.
				newRow[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
				newRow[StringTable.ains(1114769599)] = ValueConverter.ToText(details.Rows[index][StringTable.ains(1114769599)]);
				newRow[StringTable.ains(1114682231)] = ValueConverter.ToText(details.Rows[index][StringTable.ains(1114682231)]);
				newRow[StringTable.ains(1114698683)] = ValueConverter.ToInt(details.Rows[index][StringTable.ains(1114698683)]);
				newRow[StringTable.ains(1114663675)] = ValueConverter.ToText(details.Rows[index][StringTable.ains(1114663675)]);
				newRow[StringTable.ains(1114645252)] = ValueConverter.ToText(details.Rows[index][StringTable.ains(1114645252)]);
				newRow[StringTable.ains(1114698715)] = ValueConverter.ToDecimal(details.Rows[index][StringTable.ains(1114698715)]);
				// Two columns are both filled from the same source column.
				newRow[StringTable.ains(1115466156)] = ValueConverter.ToDecimal(details.Rows[index][StringTable.ains(1115466156)]);
				newRow[StringTable.ains(1115469404)] = ValueConverter.ToDecimal(details.Rows[index][StringTable.ains(1115466156)]);
				newRow[StringTable.ains(1114663655)] = ValueConverter.ToText(details.Rows[index][StringTable.ains(1114663655)]);
				newRow[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(details.Rows[index][StringTable.ains(1114663786)]);
				newRow[StringTable.ains(1114760780)] = ValueConverter.ToDecimal(details.Rows[index][StringTable.ains(1114760780)]);
				newRow[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(details.Rows[index][StringTable.ains(1114637804)]);
				newRow[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(details.Rows[index][StringTable.ains(1114637804)]);
				newRow[StringTable.ains(1114760759)] = ValueConverter.ToDecimal(details.Rows[index][StringTable.ains(1114760759)]);
				newRow[StringTable.ains(1115415788)] = ValueConverter.ToText(details.Rows[index][StringTable.ains(1115415788)]);
				newRow[StringTable.ains(1114663320)] = ValueConverter.ToText(details.Rows[index][StringTable.ains(1114663320)]);
				newRow[StringTable.ains(1114676363)] = ValueConverter.ToText(details.Rows[index][StringTable.ains(1114676363)]);
				// The rate amount is computed from the stored amount, rate and rate-type columns.
				// RecalculateCosts later writes its own result to this same column.
				newRow[StringTable.ains(1114833634)] = this.priceCalculator.CalculateRateAmount(ValueConverter.ToDecimal(details.Rows[index][StringTable.ains(1114637804)]), ValueConverter.ToDecimal(details.Rows[index][StringTable.ains(1114760759)]), ValueConverter.ToText(details.Rows[index][StringTable.ains(1114773093)]));
				newRow[StringTable.ains(1114769751)] = ValueConverter.ToText(details.Rows[index][StringTable.ains(1114769751)]);
				newRow[StringTable.ains(1114769789)] = ValueConverter.ToText(details.Rows[index][StringTable.ains(1114887198)]);
				newRow[StringTable.ains(1114887458)] = ValueConverter.FromDbNull(details.Rows[index][StringTable.ains(1114887458)]);
				newRow[StringTable.ains(1114771203)] = ValueConverter.ToText(details.Rows[index][StringTable.ains(1114771203)]);
				// The rate-type column is filled from the source's rate-type column.
				// RecalculateCosts reads it back as rateMode.
				newRow[StringTable.ains(1114887174)] = ValueConverter.ToText(details.Rows[index][StringTable.ains(1114773093)]);
				newRow[StringTable.ains(1115372079)] = ValueConverter.ToDecimal(details.Rows[index][StringTable.ains(1114760759)]);
				// The conversion rate falls back in steps. First the stored value is used, then
				// the base-unit quantity of one unit of the item, then 1. For example, stored 0
				// with a lookup of 12 gives 12, and stored 0 with a lookup of 0 gives 1.
				rate = ValueConverter.ToDecimal(details.Rows[index][StringTable.ains(1115372093)]);
				bool missingRate = rate <= 0m;
				if (missingRate)
				{
					rate = this.priceCalculator.GetQuantityInBaseUnits(ValueConverter.ToText(details.Rows[index][StringTable.ains(1114663675)]), ValueConverter.ToText(details.Rows[index][StringTable.ains(1114663655)]), 1m);
					bool stillMissing = rate <= 0m;
					if (stillMissing)
					{
						rate = 1m;
					}
					newRow[StringTable.ains(1115372093)] = rate;
				}
				else
				{
					newRow[StringTable.ains(1115372093)] = rate;
				}
				this.itemTable.Rows.Add(newRow);
				// rowCount only grows here. Keys 3, 12 and 7 leave it at 12 if it started lower.
				bool higher = lineNumber > this.rowCount;
				if (higher)
				{
					this.rowCount = lineNumber;
				}
			}
		}
		// The grid is bound and the summary recomputed even when no detail rows came back, in
		// which case itemTable is empty.
		this.ItemsGrid.DataSource = this.itemTable;
		this.ComputeSummary();
		details = null;
	}

	/// <summary>
	/// Fills lineTable with the stored source rows for this document and document type.
	/// WriteChangedItems later compares its stored lines against this table.
	/// </summary>
	private void LoadSourceRows(string documentNo)
	{
		DuplicateChecker6.SetSql(StringTable.ains(1115471234));
		DuplicateChecker6.AddParameter(StringTable.ains(1114698231), documentNo);
		DuplicateChecker6.AddParameter(StringTable.ains(1114839342), this.documentType);
		DataTable source = null;
		bool failed = DuplicateChecker6.Query(StringTable.ains(1114678444), ref source, true) > 0;
		if (failed)
		{
			return;
		}
		// On failure CreateSummaryTable is skipped, so lineTable keeps its previous rows.
		this.CreateSummaryTable();
		bool hasRows = source != null;
		if (hasRows)
		{
			for (int index = 0; index < source.Rows.Count; index++)
			{
				DataRow newRow = this.lineTable.NewRow();
				newRow[StringTable.ains(1114679833)] = ValueConverter.ToText(source.Rows[index][StringTable.ains(1114679833)]);
				newRow[StringTable.ains(1115390203)] = ValueConverter.ToText(source.Rows[index][StringTable.ains(1115390203)]);
				// Rows get the loaded marker, so an untouched row produces no update or insert in
				// WriteChangedItems.
				newRow[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
				newRow[StringTable.ains(1114769599)] = ValueConverter.ToText(source.Rows[index][StringTable.ains(1114769599)]);
				newRow[StringTable.ains(1114663675)] = ValueConverter.ToText(source.Rows[index][StringTable.ains(1114663675)]);
				newRow[StringTable.ains(1114773296)] = ValueConverter.ToText(source.Rows[index][StringTable.ains(1114773296)]);
				newRow[StringTable.ains(1114645252)] = ValueConverter.ToText(source.Rows[index][StringTable.ains(1114645252)]);
				newRow[StringTable.ains(1114698715)] = ValueConverter.ToDecimal(source.Rows[index][StringTable.ains(1114698715)]);
				newRow[StringTable.ains(1114663655)] = ValueConverter.ToText(source.Rows[index][StringTable.ains(1114663655)]);
				newRow[StringTable.ains(1115389417)] = ValueConverter.ToDecimal(source.Rows[index][StringTable.ains(1115389417)]);
				newRow[StringTable.ains(1115463159)] = ValueConverter.ToText(source.Rows[index][StringTable.ains(1115463159)]);
				newRow[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(source.Rows[index][StringTable.ains(1114663786)]);
				newRow[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(source.Rows[index][StringTable.ains(1114637804)]);
				// This is the reverse of the column mapping WriteChangedItems uses when it saves.
				newRow[StringTable.ains(1114700248)] = ValueConverter.ToText(source.Rows[index][StringTable.ains(1115470988)]);
				this.lineTable.Rows.Add(newRow);
			}
		}
		source = null;
	}

	/// <summary>
	/// Reprices every row bound to ItemsGrid and recomputes its line total. It marks each row
	/// changed, then refreshes the summary and percent handling.
	/// </summary>
	private void RecalculateAmounts()
	{
		decimal price;
		string itemCode, priceLevel, unit;
		DataTable lines = (DataTable)this.ItemsGrid.DataSource;
		itemCode = string.Empty;
		priceLevel = string.Empty;
		unit = string.Empty;
		price = default(decimal);
		decimal quantity;
		quantity = default(decimal);
		// The amount editor is enabled only when the region text differs from the local currency.
		// This toggle runs even when no grid data is bound.
		bool isDefaultRegion = ((Control)this.regionComboBox).Text.Equals(AppSettings.LocalCurrency);
		if (isDefaultRegion)
		{
			this.amountTextBox.Enabled = false;
		}
		else
		{
			this.amountTextBox.Enabled = true;
		}
		if (lines == null)
		{
			return;
		}
		foreach (DataRow row in lines.Rows)
		{
			row.BeginEdit();
			itemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
			unit = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
			quantity = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
			priceLevel = ValueConverter.ToText(row[StringTable.ains(1114769751)]);
			// For these two document types no price-list lookup runs. The row's own stored unit
			// price is rounded and used instead.
			bool usesPriceList = !this.documentType.Equals(DocumentTypes.GroupPricedA) && !this.documentType.Equals(DocumentTypes.GroupPricedB);
			if (usesPriceList)
			{
				// An empty price level uses the general price lookup. Any other level is passed to
				// the level-specific lookup.
				if (priceLevel.Equals(string.Empty))
				{
					// Convert.ToDecimal returns 0 for a null EditValue, so an empty amount editor
					// prices with 0.
					price = this.priceCalculator.GetItemPrice(itemCode, this.customerLookUp.EditValue.ToString(), unit, quantity, ((Control)this.regionComboBox).Text, Convert.ToDecimal(this.amountTextBox.EditValue));
				}
				else
				{
					price = this.priceCalculator.GetItemPriceForLevel(itemCode, this.customerLookUp.EditValue.ToString(), unit, quantity, ((Control)this.regionComboBox).Text, Convert.ToDecimal(this.amountTextBox.EditValue), priceLevel);
				}
			}
			else
			{
				price = ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]);
			}
			// The price is rounded before it is stored and before the line total is computed, so
			// the total uses the rounded price.
			price = Math.Round(price, AppSettings.MoneyRoundingDecimals);
			row[StringTable.ains(1114663786)] = price;
			// Division binds before subtraction, so this is (price minus percent of price) times
			// quantity. For example, price 10, percent 5 and quantity 3 give (10 - 0.5) * 3 =
			// 28.5, then rounded to AppSettings.MoneyRoundingDecimals places.
			row[StringTable.ains(1114637804)] = Math.Round((price - ValueConverter.ToDecimal(row[StringTable.ains(1114760780)]) / 100m * price) * ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), AppSettings.MoneyRoundingDecimals);
			// Rows with the new marker keep it, so WriteChangedItems still inserts them instead of
			// trying to update them. All other rows get the changed marker.
			if (!ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
			{
				row[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
			}
			row.EndEdit();
		}
		this.ComputeSummary();
		this.OnPercentChanged(null, null);
	}

	/// <summary>
	/// For every bound row, sets the rate, the converted amount and the rate type according to the
	/// surcharge mode combo and currentCaption. It then marks rows changed and refreshes totals.
	/// </summary>
	private void RecalculateCosts()
	{
		string rateMode;
		decimal rate, amount, converted;
		DataTable lines = (DataTable)this.ItemsGrid.DataSource;
		string itemCode = string.Empty;
		rateMode = string.Empty;
		rate = default(decimal);
		if (lines == null)
		{
			return;
		}
		foreach (DataRow row in lines.Rows)
		{
			row.BeginEdit();
			itemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
			ValueConverter.ToText(row[StringTable.ains(1114682231)]);
			rateMode = ValueConverter.ToText(row[StringTable.ains(1114887174)]);
			// The combo text is read for each row, but it is the same for every row in one call.
			bool applyRate = ((Control)this.SurchargeModeCombo).Text.Equals(StringTable.ains(1115022791));
			if (applyRate)
			{
				amount = ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
				converted = default(decimal);
				// currentCaption selects the rate source. It is either the item's own rate,
				// basePrice with RoundingMode, a rate looked up from the description text, or the
				// application default. The rate type read from the row above is replaced in every
				// branch.
				if (this.currentCaption.Equals(StringTable.ains(1114680445)))
				{
					rate = this.priceCalculator.ResolveItemRate(itemCode, out rateMode);
					converted = this.priceCalculator.CalculateRateAmount(amount, rate, rateMode);
				}
				else if (this.currentCaption.Equals(StringTable.ains(1114674242)))
				{
					rate = this.basePrice;
					rateMode = this.RoundingMode;
					converted = this.priceCalculator.CalculateRateAmount(amount, rate, rateMode);
				}
				else if (this.currentCaption.Equals(StringTable.ains(1114674298)))
				{
					string textMode;
					rate = this.priceCalculator.LookupRateFromText(((Control)this.descriptionEdit).Text, out textMode);
					rateMode = textMode;
					converted = this.priceCalculator.CalculateRateAmount(amount, rate, rateMode);
				}
				else
				{
					rate = AppSettings.DefaultLineRate;
					rateMode = AppSettings.DefaultLineRateType;
					converted = this.priceCalculator.CalculateRateAmount(amount, rate, rateMode);
				}
				row[StringTable.ains(1114760759)] = rate;
				row[StringTable.ains(1114833634)] = converted;
				row[StringTable.ains(1114887174)] = rateMode;
			}
			else if (((Control)this.SurchargeModeCombo).Text.Equals(StringTable.ains(1114841010)))
			{
				row[StringTable.ains(1114760759)] = 0;
				row[StringTable.ains(1114833634)] = 0;
				row[StringTable.ains(1114887174)] = string.Empty;
			}
			else
			{
				row[StringTable.ains(1114760759)] = 0;
				row[StringTable.ains(1114833634)] = 0;
				row[StringTable.ains(1114887174)] = string.Empty;
			}
			// Rows with the new marker keep it, and all others are marked changed. This is the
			// same rule as in RecalculateAmounts.
			bool notNew = !ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196));
			if (notNew)
			{
				row[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
			}
			row.EndEdit();
		}
		this.ComputeSummary();
		this.OnPercentChanged(null, null);
	}

	/// <summary>
	/// Appends one new row to lineTable for each row returned for itemCode. Each row is priced for
	/// the current customer and region and marked new, so WriteChangedItems inserts it.
	/// </summary>
	private void CopyRowsForPeriod(string itemCode, string code)
	{
		int lineNumber = 1;
		foreach (DataRow source in this.codeLookup.FetchRowsByCode(itemCode).Rows)
		{
			string lineType = ValueConverter.ToText(source[StringTable.ains(1114700248)]);
			string reference = ValueConverter.ToText(source[StringTable.ains(1114773296)]);
			string unit = ValueConverter.ToText(source[StringTable.ains(1114663655)]);
			string customer = this.customerLookUp.EditValue.ToString();
			decimal quantity = ValueConverter.ToDecimal(source[StringTable.ains(1114698715)]);
			decimal regionAmount = Convert.ToDecimal(this.amountTextBox.EditValue);
			// The price is looked up by the source row's reference column, while the new row's
			// item column is set to itemCode.
			decimal price = this.priceCalculator.GetItemPrice(reference, customer, unit, quantity, ((Control)this.regionComboBox).Text, regionAmount);
			price = Math.Round(price, AppSettings.MoneyRoundingDecimals);
			// The total is quantity times the rounded price, with no percent deduction. For
			// example, with two places, 9.995 rounds to 10.00 under the default to-even rule of
			// Math.Round, and quantity 3 then gives 30.00.
			decimal total = quantity * price;
			// The key joins the description, the item code, the current ticks and a counter that
			// starts at 1. Rows added in one call therefore differ even if the ticks value does
			// not change between them.
			string lineKey = StringTable.ains(1114678098) + ((Control)this.descriptionEdit).Text + StringTable.ains(1114678098) + itemCode + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + lineNumber.ToString();
			DataRow newRow = this.lineTable.NewRow();
			newRow[StringTable.ains(1114663675)] = itemCode;
			newRow[StringTable.ains(1114769599)] = ValueConverter.ToText(source[StringTable.ains(1114769599)]);
			newRow[StringTable.ains(1114638846)] = StringTable.ains(1114642196);
			newRow[StringTable.ains(1114679833)] = lineKey;
			newRow[StringTable.ains(1115390203)] = code;
			newRow[StringTable.ains(1114773296)] = ValueConverter.ToText(source[StringTable.ains(1114773296)]);
			newRow[StringTable.ains(1114645252)] = ValueConverter.ToText(source[StringTable.ains(1114645252)]);
			newRow[StringTable.ains(1114698715)] = quantity;
			newRow[StringTable.ains(1114663655)] = unit;
			newRow[StringTable.ains(1114663786)] = price;
			newRow[StringTable.ains(1114637804)] = total;
			newRow[StringTable.ains(1114700248)] = lineType;
			this.lineTable.Rows.Add(newRow);
			lineNumber++;
		}
	}

	/// <summary>
	/// Deletes the current document after the permission, link and confirmation checks. A New entry
	/// is only discarded in memory, while a stored one has its records deleted in one writer run.
	/// In View or any other mode nothing happens after the confirmation.
	/// </summary>
	private void DeleteDocument(bool confirm)
	{
		RecordWriter3 writer;
		string message = string.Empty;
		string documentNo, name;
		DataTable existing;
		SessionStateHolder approval;
		// The permission and link checks apply only to Edit and Modified modes.
		bool editing = this.loadMode == ValueConverter.EditMode.Edit || this.loadMode == ValueConverter.EditMode.Modified;
		if (editing)
		{
			bool guarded = this.documentType.Equals(DocumentTypes.DocumentEdit3A) || this.documentType.Equals(DocumentTypes.DocumentEdit3B);
			if (guarded)
			{
				// CheckPermission also fills exportPath, which is later passed to WriteAudit.
				bool denied = !this.accessChecker.CheckPermission(StringTable.ains(1115470585), PermissionChecker.AccessLevel.Delete, true, out this.exportPath);
				if (denied)
				{
					return;
				}
			}
			decimal linkedAmount = default(decimal);
			existing = DuplicateChecker6.SelectWhere(StringTable.ains(1114743169), StringTable.ains(1114679816), this.NameText);
			bool hasRecord = existing != null;
			if (hasRecord)
			{
				linkedAmount = ValueConverter.ToDecimal(existing.Rows[0][StringTable.ains(1115468808)]);
			}
			// A stored linked amount above zero blocks the delete with a message, before any
			// confirmation is shown.
			bool isLinked = linkedAmount > 0m;
			if (isLinked)
			{
				message = StringTable.ains(1115468858);
				MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
		}
		// The document number comes from NameText, while the name shown in messages and released
		// comes from the name editor's text.
		documentNo = this.NameText.Trim();
		name = ((Control)this.NameEdit).Text.Trim();
		ValueConverter.SetProgress(0);
		if (confirm)
		{
			// The message depends on the mode. In any mode other than New, Edit or Modified it
			// stays empty.
			if (this.loadMode == ValueConverter.EditMode.New)
			{
				message = string.Format(StringTable.ains(1114647629), name);
			}
			else if (this.loadMode == ValueConverter.EditMode.Edit || this.loadMode == ValueConverter.EditMode.Modified)
			{
				message = string.Format(StringTable.ains(1114647581), name);
			}
			bool declined = MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No;
			if (declined)
			{
				return;
			}
		}
		// A New entry has nothing stored, so it only releases the name and switches to View.
		bool isNew = this.loadMode == ValueConverter.EditMode.New;
		if (isNew)
		{
			ValueConverter.SetProgress(50);
			// The name is released unless its upper-cased, trimmed text equals one fixed value.
			bool releaseName = ((Control)this.NameEdit).Text.Trim().ToUpper() != StringTable.ains(1114698587);
			if (releaseName)
			{
				this.Localizer.WriteValue(name);
			}
			this.loadMode = ValueConverter.EditMode.View;
			this.ApplyModeState();
			ValueConverter.SetProgress(100);
			return;
		}
		bool isStored = this.loadMode == ValueConverter.EditMode.Edit || this.loadMode == ValueConverter.EditMode.Modified;
		if (isStored)
		{
			approval = new SessionStateHolder(ConfigValues.Session);
			// A rejected approval stops the delete before any command is queued.
			bool rejected = approval.RequestApproval(this, this.documentType, ValueConverter.EditMode.Delete, documentNo) == SessionStateHolder.ApprovalResult.Rejected;
			if (rejected)
			{
				return;
			}
			writer = new RecordWriter3();
			string error = string.Empty;
			// Deletes are queued in this order: header-related rows, item records for the two
			// group-priced types, then the rows in tabKey and bindingKey for this document number.
			// All of them run in the single Execute call below.
			this.textResolver.WriteHeader(documentNo, ref writer);
			ValueConverter.SetProgress(20);
			bool hasItemRecords = this.documentType.Equals(DocumentTypes.GroupPricedA) || this.documentType.Equals(DocumentTypes.GroupPricedB);
			if (hasItemRecords)
			{
				this.WriteSingleRecord(documentNo, ref writer);
			}
			ValueConverter.SetProgress(30);
			writer.Begin(RecordWriter3.BatchAction.Delete, this.tabKey);
			writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), documentNo, string.Empty);
			writer.EndCommand();
			ValueConverter.SetProgress(50);
			writer.Begin(RecordWriter3.BatchAction.Delete, this.bindingKey);
			writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), documentNo, string.Empty);
			writer.EndCommand();
			ValueConverter.SetProgress(80);
			// Execute returns 0 on success. Any other value shows the error text and leaves the
			// mode unchanged.
			int result = writer.Execute(out error);
			writer = null;
			bool succeeded = result == 0;
			if (succeeded)
			{
				NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Delete, this.documentType, StringTable.ains(1115450843), string.Empty, documentNo, NoOpHelper.AuditSource.Form, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, this.exportPath);
				// The change is recorded through the approval holder only when the current license
				// level is Supervisor.
				bool needsApproval = AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Supervisor;
				if (needsApproval)
				{
					approval.RecordChange(this.documentType, ValueConverter.EditMode.Delete, documentNo, string.Empty);
				}
				this.RefreshOpenForms();
				bool releaseName = ((Control)this.NameEdit).Text.Trim().ToUpper() != StringTable.ains(1114698587);
				if (releaseName)
				{
					this.Localizer.WriteValue(name);
				}
				this.loadMode = ValueConverter.EditMode.View;
				this.ApplyModeState();
				ValueConverter.SetProgress(100);
				return;
			}
			message = StringTable.ains(1114701656) + error;
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}

	/// <summary>
	/// Queues a delete on the same table WriteChangedItems writes to, filtered by the document
	/// number instead of a line key, so all of the document's lines are removed.
	/// </summary>
	private void WriteSingleRecord(string documentNo, ref RecordWriter3 writer)
	{
		writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1115470894));
		writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), documentNo, string.Empty);
		writer.EndCommand();
	}

	/// <summary>
	/// HideProgress and aope surround the save, so whatever HideProgress starts is always paired with aope.
	/// </summary>
	private void OnRefreshClick(object sender, EventArgs e)
	{
		ValueConverter.HideProgress();
		this.SaveEntry();
		ValueConverter.SetActivity();
	}

	/// <summary>
	/// Checks the Add permission that belongs to the document type's group; types outside the three
	/// groups skip the check. It then starts a new entry, unless the form is in Edit or New mode,
	/// where it only shows a message. A loaded document is in Modified mode, so it is replaced
	/// without a prompt.
	/// </summary>
	private void OnConfirmClick(object sender, EventArgs e)
	{
		bool guardedA = this.documentType.Equals(DocumentTypes.DocumentEdit3A) || this.documentType.Equals(DocumentTypes.DocumentEdit3B);
		if (guardedA)
		{
			bool denied = !this.accessChecker.CheckPermission(StringTable.ains(1115470585), PermissionChecker.AccessLevel.Add, true, out this.exportPath);
			if (denied)
			{
				return;
			}
		}
		else
		{
			bool guardedB = this.documentType.Equals(DocumentTypes.DocumentEdit3C) || this.documentType.Equals(DocumentTypes.DocumentEdit3D);
			if (guardedB)
			{
				bool denied = !this.accessChecker.CheckPermission(StringTable.ains(1115471397), PermissionChecker.AccessLevel.Add, true, out this.exportPath);
				if (denied)
				{
					return;
				}
			}
			else
			{
				bool guardedC = this.documentType.Equals(DocumentTypes.GroupPricedA) || this.documentType.Equals(DocumentTypes.GroupPricedB);
				if (guardedC)
				{
					bool denied = !this.accessChecker.CheckPermission(StringTable.ains(1115470570), PermissionChecker.AccessLevel.Add, true, out this.exportPath);
					if (denied)
					{
						return;
					}
				}
			}
		}
		bool unsaved = this.loadMode == ValueConverter.EditMode.Edit || this.loadMode == ValueConverter.EditMode.New;
		if (unsaved)
		{
			MessageBox.Show(string.Format(StringTable.ains(1114701672), this.NameEdit.EditValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
		}
		else
		{
			// The order is ResetEntry, then the New mode, then ApplyModeState, and ResetName last.
			this.ResetEntry();
			this.loadMode = ValueConverter.EditMode.New;
			this.ApplyModeState();
			this.ResetName();
		}
	}

	private void OnDeleteDocumentClick(object sender, EventArgs e)
	{
		// HideProgress and SetActivity bracket DeleteDocument in the same way OnRefreshClick
		// brackets SaveEntry. Passing true makes DeleteDocument ask for confirmation.
		ValueConverter.HideProgress();
		this.DeleteDocument(true);
		ValueConverter.SetActivity();
	}

	private void OnCloseClick(object sender, EventArgs e)
	{
		// Form.Close raises the form's closing events, so any closing handlers still run.
		base.Close();
	}
}
