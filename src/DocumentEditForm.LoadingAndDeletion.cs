/*
 * Loads a stored document into the edit form, recalculates its lines, deletes whole documents or
 * single grid lines, and queues the detail-table changes that a write sends. LoadDocument reads
 * the header into the controls and fields, then fills documentTable through LoadGridRows and, for
 * the detailed types only, detailTable through LoadDetailRows. Every loaded row gets one status
 * marker; recalculation and LoadLinesFromSource give rows the changed or new marker.
 * WriteDetailLog turns those markers into update or insert commands on a shared RecordWriter3.
 * DeleteDocument queues its own delete commands on a writer and commits them as one batch.
 */
using DevExpress.XtraEditors;
using DevExpress.Utils;
using System;
using System.Data;

public sealed partial class DocumentEditForm : DevExpress.XtraEditors.XtraForm
{
	#region "Methods and Functions"

	/// <summary>
	/// Queues one delete on the detail log table for each stored row that matches both the document
	/// key and the line key. Nothing is committed here; the commands only build up on the caller's
	/// writer. A positive FillTable result ends the method before any command is queued.
	/// </summary>
	private void WriteRecordLog(string documentKey, string lineKey, ref RecordWriter3 writer)
	{
		string rowKey = string.Empty;

		database.SetCommand(StringTable.Lookup(1115470932));
		database.AddParameter(StringTable.Lookup(1114698231), documentKey);
		database.AddParameter(StringTable.Lookup(1115388664), lineKey);

		DataTable storedRows = null;

		if (database.FillTable(StringTable.Lookup(1114678444), ref storedRows, true) > 0)
		{
			return;
		}

		// Each stored row is deleted by its own row key rather than by the two query keys, so the
		// batch holds one delete per matching row.
		foreach (DataRow storedRow in storedRows.Rows)
		{
			rowKey = ValueConverter.ToText(storedRow[StringTable.Lookup(1114679833)]);

			writer.BeginCommand(RecordWriter3.BatchAction.Delete, StringTable.Lookup(1115470894));
			writer.AddCondition(StringTable.Lookup(1114679833), StringTable.Lookup(1114673589), rowKey, string.Empty);
			writer.EndCommand();
		}
	}

	/// <summary>
	/// Brings the detail log table in line with detailTable in two passes on the same writer. The
	/// first pass queues deletes for stored rows whose key is no longer in detailTable. The second
	/// pass queues an update for rows carrying the changed marker and an insert for rows carrying
	/// the new marker. Rows still carrying the marker set at load time produce no command. Nothing
	/// is committed here.
	/// </summary>
	private void WriteDetailLog(ref RecordWriter3 writer)
	{
		string documentKey = string.Empty;
		string storedKey = string.Empty;
		string label;
		DataTable storedRows;
		string lineKey;
		decimal amount;

		amount = 0M;
		label = string.Empty;

		documentKey = documentNo.Trim();

		database.SetCommand(StringTable.Lookup(1115471061));
		database.AddParameter(StringTable.Lookup(1114698231), documentKey);
		storedRows = null;

		if (database.FillTable(StringTable.Lookup(1114678444), ref storedRows, true) > 0)
		{
			return;
		}

		foreach (DataRow storedRow in storedRows.Rows)
		{
			storedKey = ValueConverter.ToText(storedRow[StringTable.Lookup(1114679833)]);

			// FindRowIndex returning -1 means the stored key is absent from the in-memory table,
			// so the row was removed on screen and its stored copy is deleted.
			if (ValueConverter.FindRowIndex(detailTable, StringTable.Lookup(1114679833), storedKey) == -1)
			{
				writer.BeginCommand(RecordWriter3.BatchAction.Delete, StringTable.Lookup(1115470894));
				writer.AddCondition(StringTable.Lookup(1114679833), StringTable.Lookup(1114673589), storedKey, string.Empty);
				writer.EndCommand();
			}
		}

		documentKey = documentNumberEdit.Text.Trim();

		foreach (DataRow detailRow in detailTable.Rows)
		{
			lineKey = ValueConverter.ToText(detailRow[StringTable.Lookup(1114679833)]);
			string itemCode = ValueConverter.ToText(detailRow[StringTable.Lookup(1115390203)]);

			// amount and label are passed by ref and are not reset per row, so each row's command
			// carries whatever values they hold after this call.
			UiHelper.ReadAmountAndLabel(documentTable, itemCode, ref amount, ref label);

			// Changed rows keep their own key and are matched by it in the update's condition. The
			// document number, document type and the current time are written again on every
			// update.
			if (ValueConverter.ToText(detailRow[StringTable.Lookup(1114638846)]).Equals(StringTable.Lookup(1114642200)))
			{
				writer.BeginCommand(RecordWriter3.BatchAction.Update, StringTable.Lookup(1115470894));
				writer.AddValue(StringTable.Lookup(1114679833), ValueConverter.ToText(detailRow[StringTable.Lookup(1114679833)]));
				writer.AddValue(StringTable.Lookup(1115390203), ValueConverter.ToText(detailRow[StringTable.Lookup(1115390203)]));
				writer.AddValue(StringTable.Lookup(1114679816), documentKey);
				writer.AddValue(StringTable.Lookup(1114682231), documentType);
				writer.AddValue(StringTable.Lookup(1114663675), ValueConverter.ToText(detailRow[StringTable.Lookup(1114663675)]));
				writer.AddValue(StringTable.Lookup(1114773296), ValueConverter.ToText(detailRow[StringTable.Lookup(1114773296)]));
				writer.AddValue(StringTable.Lookup(1114698715), ValueConverter.ToDecimal(detailRow[StringTable.Lookup(1114698715)]));
				writer.AddValue(StringTable.Lookup(1114663655), ValueConverter.ToText(detailRow[StringTable.Lookup(1114663655)]));
				writer.AddValue(StringTable.Lookup(1114663786), ValueConverter.ToDecimal(detailRow[StringTable.Lookup(1114663786)]));
				writer.AddValue(StringTable.Lookup(1115389417), amount);
				writer.AddValue(StringTable.Lookup(1115463159), label);
				writer.AddValue(StringTable.Lookup(1114637804), ValueConverter.ToDecimal(detailRow[StringTable.Lookup(1114637804)]));
				writer.AddValue(StringTable.Lookup(1114681700), System.DateTime.Now);
				// The direction column of detailTable is stored under a different column name
				// here. LoadDetailRows reads it back from that stored column into the direction
				// column.
				writer.AddValue(StringTable.Lookup(1115470988), ValueConverter.ToText(detailRow[StringTable.Lookup(1114700248)]));
				writer.AddCondition(StringTable.Lookup(1114679833), StringTable.Lookup(1114673589), lineKey, string.Empty);
				writer.EndCommand();
			}
			else if (ValueConverter.ToText(detailRow[StringTable.Lookup(1114638846)]).Equals(StringTable.Lookup(1114642196)))
			{
				// New rows get the document number prefixed to both their line key and parent
				// code. For example, document "D100" and line key "L5" store the key "D100L5". The
				// insert has no condition, unlike the update.
				string newLineKey = documentKey + ValueConverter.ToText(detailRow[StringTable.Lookup(1114679833)]);
				string newItemCode = documentKey + ValueConverter.ToText(detailRow[StringTable.Lookup(1115390203)]);

				writer.BeginCommand(RecordWriter3.BatchAction.Insert, StringTable.Lookup(1115470894));
				writer.AddValue(StringTable.Lookup(1114679833), newLineKey);
				writer.AddValue(StringTable.Lookup(1115390203), newItemCode);
				writer.AddValue(StringTable.Lookup(1114679816), documentKey);
				writer.AddValue(StringTable.Lookup(1114682231), documentType);
				writer.AddValue(StringTable.Lookup(1114663675), ValueConverter.ToText(detailRow[StringTable.Lookup(1114663675)]));
				writer.AddValue(StringTable.Lookup(1114773296), ValueConverter.ToText(detailRow[StringTable.Lookup(1114773296)]));
				writer.AddValue(StringTable.Lookup(1114698715), ValueConverter.ToDecimal(detailRow[StringTable.Lookup(1114698715)]));
				writer.AddValue(StringTable.Lookup(1114663655), ValueConverter.ToText(detailRow[StringTable.Lookup(1114663655)]));
				writer.AddValue(StringTable.Lookup(1114663786), ValueConverter.ToDecimal(detailRow[StringTable.Lookup(1114663786)]));
				writer.AddValue(StringTable.Lookup(1115389417), amount);
				writer.AddValue(StringTable.Lookup(1115463159), label);
				writer.AddValue(StringTable.Lookup(1114637804), ValueConverter.ToDecimal(detailRow[StringTable.Lookup(1114637804)]));
				writer.AddValue(StringTable.Lookup(1114681700), System.DateTime.Now);
				writer.AddValue(StringTable.Lookup(1115470988), ValueConverter.ToText(detailRow[StringTable.Lookup(1114700248)]));
				writer.EndCommand();
			}
		}
	}

	/// <summary>
	/// Reads one document header by key and spreads its first row over the edit controls and form
	/// fields. It then loads the grid lines and, for the detailed types, the detail rows. A
	/// positive FillTable result, or a query that returns no rows, leaves the form untouched.
	/// </summary>
	private void LoadDocument(string documentKey)
	{
		database.SetCommand(StringTable.Lookup(1115469635));
		database.AddParameter(StringTable.Lookup(1114698231), documentKey);

		DataTable header = null;

		if (database.FillTable(StringTable.Lookup(1114678444), ref header, true) > 0)
		{
			return;
		}

		if (header != null && header.Rows.Count > 0)
		{
			DataRow row = header.Rows[0];

			documentNumberEdit.EditValue = ValueConverter.ToText(row[StringTable.Lookup(1114679816)]);
			codeEdit.EditValue = ValueConverter.ToText(row[StringTable.Lookup(1114698511)]);
			// The same stored column feeds both currencyCode and the ledger editor.
			currencyCode = ValueConverter.ToText(row[StringTable.Lookup(1115361941)]);
			ledgerEdit.EditValue = ValueConverter.ToText(row[StringTable.Lookup(1115361941)]);
			dateInput.EditValue = ValueConverter.ToDateValue(row[StringTable.Lookup(1114686090)]);
			customerLookUp.EditValue = ValueConverter.ToText(row[StringTable.Lookup(1114698741)]);
			// This stored column also fills unitCode and analysisCodeOne below. The four analysis
			// codes repeat the same four columns used for the unit and branch fields.
			branchLookUp.EditValue = ValueConverter.ToText(row[StringTable.Lookup(1115386425)]);
			dueDateEdit.EditValue = ValueConverter.ToDateValue(row[StringTable.Lookup(1115367531)]);
			categoryCombo.EditValue = ValueConverter.ToText(row[StringTable.Lookup(1114681173)]);
			amountEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.Lookup(1114698528)]);
			noteMemo.EditValue = ValueConverter.ToText(row[StringTable.Lookup(1114686122)]);
			currencyEdit2.EditValue = ValueConverter.ToDecimal(row[StringTable.Lookup(1114645807)]);
			amountInput.EditValue = ValueConverter.ToDecimal(row[StringTable.Lookup(1114760759)]);
			amountEdit2.EditValue = ValueConverter.ToDecimal(row[StringTable.Lookup(1115372470)]);
			directionInput.EditValue = UiHelper.MapLevelReverse(ValueConverter.ToText(row[StringTable.Lookup(1114700248)]));
			adjustmentEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.Lookup(1115372422)]);

			// When the status column holds a GUID, its lowercased text becomes statusText.
			// Otherwise statusText falls back to a second, text-typed column.
			if (ValueConverter.ToNullableGuid(row[StringTable.Lookup(1115417916)]).HasValue)
			{
				string statusId = ValueConverter.ToGuid(row[StringTable.Lookup(1115417916)]).ToString();
				statusText = statusId.ToLower();
			}
			else
			{
				statusText = ValueConverter.ToText(row[StringTable.Lookup(1115417890)]);
			}

			modeComboBox.EditValue = ValueConverter.ToText(row[StringTable.Lookup(1114887335)]);
			unitCode = ValueConverter.ToText(row[StringTable.Lookup(1115386425)]);
			unitName = ValueConverter.ToText(row[StringTable.Lookup(1115386409)]);
			branchCode2 = ValueConverter.ToText(row[StringTable.Lookup(1115386586)]);
			branchName = ValueConverter.ToText(row[StringTable.Lookup(1115386571)]);
			analysisCodeOne = ValueConverter.ToText(row[StringTable.Lookup(1115386425)]);
			analysisCodeTwo = ValueConverter.ToText(row[StringTable.Lookup(1115386409)]);
			analysisCodeThree = ValueConverter.ToText(row[StringTable.Lookup(1115386586)]);
			analysisCodeFour = ValueConverter.ToText(row[StringTable.Lookup(1115386571)]);
			baseAmount2 = ValueConverter.ToDecimal(row[StringTable.Lookup(1115386729)]);
			extraRate = ValueConverter.ToDecimal(row[StringTable.Lookup(1115386727)]);
			taxBase = ValueConverter.ToDecimal(row[StringTable.Lookup(1115386645)]);
			fourthDiscountTotal = ValueConverter.ToDecimal(row[StringTable.Lookup(1115386627)]);
			attachmentName = ValueConverter.ToText(row[StringTable.Lookup(1114773093)]);
			manualAmountEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.Lookup(1115149258)]);
			baseAmount3 = ValueConverter.ToDecimal(row[StringTable.Lookup(1115149258)]);
			costCenterCode = ValueConverter.ToText(row[StringTable.Lookup(1115417643)]);
			branchCode = ValueConverter.ToText(row[StringTable.Lookup(1115417305)]);
			// lastSearchText is taken from the lookup's value after it was set above, so it
			// matches the loaded customer.
			lastSearchText = customerLookUp.EditValue.ToString();

			// The order matters here. Discount inputs are refreshed first, then lines are loaded
			// so their totals are computed. Only after that does the form switch to View mode and
			// run the selection handler with null arguments to sync the line-dependent controls.
			RefreshDiscountInputs();
			LoadGridRows(documentKey);

			if (documentType.Equals(DocumentTypes.DetailedType) || documentType.Equals(DocumentTypes.DetailedTypeAlt))
			{
				LoadDetailRows(documentKey);
			}

			currentMode = ValueConverter.EditMode.View;
			ApplyModeState();
			OnGridSelectionChanged(null, null);
		}
	}

	/// <summary>
	/// Rebuilds documentTable from the stored lines of one document and binds it to the grid. Each
	/// row is marked with the loaded status, so it produces no write until recalculation changes
	/// its marker. maxRowId only ever rises here: it is never reset, and a loaded key raises it
	/// when the number pulled from that key is larger.
	/// </summary>
	private void LoadGridRows(string documentKey)
	{
		DataTable storedRows;
		int rowNumber = 0;

		database.SetCommand(StringTable.Lookup(1115471037));
		database.AddParameter(StringTable.Lookup(1114698231), documentKey);
		storedRows = null;

		if (database.FillTable(StringTable.Lookup(1114678444), ref storedRows, true) > 0)
		{
			return;
		}

		// CreateDocumentTable runs only after the query succeeded, so a failed read leaves the
		// previous table in place.
		CreateDocumentTable();

		if (storedRows != null)
		{
			for (int index = 0; index < storedRows.Rows.Count; index++)
			{
				DataRow source = storedRows.Rows[index];
				DataRow line = documentTable.NewRow();

				// The row number comes from the number ExtractNumber pulls out of the line key.
				// Keys whose numbers are 3 and 12 leave maxRowId at 12 or more, assuming it was
				// not already higher.
				rowNumber = System.Convert.ToInt32(ValueConverter.ExtractNumber(ValueConverter.ToText(source[StringTable.Lookup(1114679833)])));
				line[StringTable.Lookup(1114679833)] = ValueConverter.ToText(source[StringTable.Lookup(1114679833)]);
				line[StringTable.Lookup(1114638846)] = StringTable.Lookup(1114641560);
				line[StringTable.Lookup(1114769599)] = ValueConverter.ToText(source[StringTable.Lookup(1114769599)]);
				line[StringTable.Lookup(1114682231)] = ValueConverter.ToText(source[StringTable.Lookup(1114682231)]);
				line[StringTable.Lookup(1114698683)] = ValueConverter.ToNumber(source[StringTable.Lookup(1114698683)]);
				line[StringTable.Lookup(1114663675)] = ValueConverter.ToText(source[StringTable.Lookup(1114663675)]);
				line[StringTable.Lookup(1114645252)] = ValueConverter.ToText(source[StringTable.Lookup(1114645252)]);
				line[StringTable.Lookup(1114698715)] = ValueConverter.ToDecimal(source[StringTable.Lookup(1114698715)]);
				line[StringTable.Lookup(1115466156)] = ValueConverter.ToDecimal(source[StringTable.Lookup(1115466156)]);
				// A second column starts with the same stored value as the column above it, so
				// both hold the loaded value until one of them is changed.
				line[StringTable.Lookup(1115469404)] = ValueConverter.ToDecimal(source[StringTable.Lookup(1115466156)]);
				line[StringTable.Lookup(1114663655)] = ValueConverter.ToText(source[StringTable.Lookup(1114663655)]);
				line[StringTable.Lookup(1114663786)] = ValueConverter.ToDecimal(source[StringTable.Lookup(1114663786)]);
				line[StringTable.Lookup(1114760780)] = ValueConverter.ToDecimal(source[StringTable.Lookup(1114760780)]);
				line[StringTable.Lookup(1114637804)] = ValueConverter.ToDecimal(source[StringTable.Lookup(1114637804)]);
				line[StringTable.Lookup(1114637804)] = ValueConverter.ToDecimal(source[StringTable.Lookup(1114637804)]);
				line[StringTable.Lookup(1114760759)] = ValueConverter.ToDecimal(source[StringTable.Lookup(1114760759)]);
				line[StringTable.Lookup(1115415788)] = ValueConverter.ToText(source[StringTable.Lookup(1115415788)]);
				line[StringTable.Lookup(1114663320)] = ValueConverter.ToText(source[StringTable.Lookup(1114663320)]);
				line[StringTable.Lookup(1114676363)] = ValueConverter.ToText(source[StringTable.Lookup(1114676363)]);
				// The discount amount is not stored. It is recomputed on load from the line
				// amount, the stored rate and the stored discount code.
				line[StringTable.Lookup(1114833634)] = pricingService.ComputeDiscountAmount(ValueConverter.ToDecimal(source[StringTable.Lookup(1114637804)]), ValueConverter.ToDecimal(source[StringTable.Lookup(1114760759)]), ValueConverter.ToText(source[StringTable.Lookup(1114773093)]));
				line[StringTable.Lookup(1114769751)] = ValueConverter.ToText(source[StringTable.Lookup(1114769751)]);
				line[StringTable.Lookup(1114769789)] = ValueConverter.ToText(source[StringTable.Lookup(1114887198)]);
				line[StringTable.Lookup(1115372093)] = ValueConverter.ToDecimal(source[StringTable.Lookup(1115372093)]);
				line[StringTable.Lookup(1114887458)] = ValueConverter.ToDateValue(source[StringTable.Lookup(1114887458)]);
				line[StringTable.Lookup(1114771203)] = ValueConverter.ToText(source[StringTable.Lookup(1114771203)]);
				line[StringTable.Lookup(1114887174)] = ValueConverter.ToText(source[StringTable.Lookup(1114773093)]);
				// This column copies the stored rate as well, so it starts equal to the rate
				// column.
				line[StringTable.Lookup(1115372079)] = ValueConverter.ToDecimal(source[StringTable.Lookup(1114760759)]);

				documentTable.Rows.Add(line);

				if (rowNumber > maxRowId)
				{
					maxRowId = rowNumber;
				}
			}
		}

		// Binding happens after every row is added, and the totals are recomputed from the bound
		// table.
		itemsGrid.DataSource = documentTable;
		RecalculateTotals();
		storedRows = null;
	}

	/// <summary>
	/// Rebuilds detailTable from the stored detail rows, filtered by both document key and document
	/// type. Every row gets the loaded status marker, so WriteDetailLog leaves it alone unless
	/// something later marks it changed or new.
	/// </summary>
	private void LoadDetailRows(string documentKey)
	{
		database.SetCommand(StringTable.Lookup(1115471234));
		database.AddParameter(StringTable.Lookup(1114698231), documentKey);
		database.AddParameter(StringTable.Lookup(1114839342), documentType);

		DataTable storedRows = null;

		if (database.FillTable(StringTable.Lookup(1114678444), ref storedRows, true) > 0)
		{
			return;
		}

		// CreateDiscountTable runs only after a successful read, and the rows below go into
		// detailTable.
		CreateDiscountTable();

		if (storedRows != null)
		{
			for (int index = 0; index < storedRows.Rows.Count; index++)
			{
				DataRow source = storedRows.Rows[index];
				DataRow detail = detailTable.NewRow();

				detail[StringTable.Lookup(1114679833)] = ValueConverter.ToText(source[StringTable.Lookup(1114679833)]);
				detail[StringTable.Lookup(1115390203)] = ValueConverter.ToText(source[StringTable.Lookup(1115390203)]);
				detail[StringTable.Lookup(1114638846)] = StringTable.Lookup(1114641560);
				detail[StringTable.Lookup(1114769599)] = ValueConverter.ToText(source[StringTable.Lookup(1114769599)]);
				detail[StringTable.Lookup(1114663675)] = ValueConverter.ToText(source[StringTable.Lookup(1114663675)]);
				detail[StringTable.Lookup(1114773296)] = ValueConverter.ToText(source[StringTable.Lookup(1114773296)]);
				detail[StringTable.Lookup(1114645252)] = ValueConverter.ToText(source[StringTable.Lookup(1114645252)]);
				detail[StringTable.Lookup(1114698715)] = ValueConverter.ToDecimal(source[StringTable.Lookup(1114698715)]);
				detail[StringTable.Lookup(1114663655)] = ValueConverter.ToText(source[StringTable.Lookup(1114663655)]);
				detail[StringTable.Lookup(1115389417)] = ValueConverter.ToDecimal(source[StringTable.Lookup(1115389417)]);
				detail[StringTable.Lookup(1115463159)] = ValueConverter.ToText(source[StringTable.Lookup(1115463159)]);
				detail[StringTable.Lookup(1114663786)] = ValueConverter.ToDecimal(source[StringTable.Lookup(1114663786)]);
				detail[StringTable.Lookup(1114637804)] = ValueConverter.ToDecimal(source[StringTable.Lookup(1114637804)]);
				detail[StringTable.Lookup(1114700248)] = ValueConverter.ToText(source[StringTable.Lookup(1115470988)]);

				detailTable.Rows.Add(detail);
			}
		}

		storedRows = null;
	}

	/// <summary>
	/// Reprices every grid line, unless the type is one of the detailed types. In that case each
	/// line keeps its own rate and is only rounded and re-totalled.
	/// </summary>
	private void RecalculateLines()
	{
		// rate keeps its value across iterations. Each branch below assigns it before use, so
		// nothing carries over from one line to the next.
		decimal rate;
		string itemCode, discountCode, itemName;
		DataTable lines = (DataTable) itemsGrid.DataSource;
		itemCode = string.Empty;
		discountCode = string.Empty;
		itemName = string.Empty;
		rate = 0M;
		decimal quantity;
		quantity = 0M;

		// The amount editor is enabled or disabled by the category before the null-table check, so
		// this happens even when the grid has no data source.
		if (categoryCombo.Text.Equals(AppSettings.NoChargeCategory))
		{
			amountEdit.Enabled = false;
		}
		else
		{
			amountEdit.Enabled = true;
		}

		if (lines == null)
		{
			return;
		}

		foreach (DataRow line in lines.Rows)
		{
			line.BeginEdit();
			itemCode = ValueConverter.ToText(line[StringTable.Lookup(1114663675)]);
			itemName = ValueConverter.ToText(line[StringTable.Lookup(1114663655)]);
			quantity = ValueConverter.ToDecimal(line[StringTable.Lookup(1114698715)]);
			discountCode = ValueConverter.ToText(line[StringTable.Lookup(1114769751)]);

			// Non-detailed types get a fresh rate from pricingService. The discount code selects
			// the overload, so an empty code uses the call without it.
			if (!documentType.Equals(DocumentTypes.DetailedType) && !documentType.Equals(DocumentTypes.DetailedTypeAlt))
			{
				if (discountCode.Equals(string.Empty))
				{
					rate = pricingService.GetLineRate(itemCode, customerLookUp.EditValue.ToString(), itemName, quantity, categoryCombo.Text, System.Convert.ToDecimal(amountEdit.EditValue));
				}
				else
				{
					rate = pricingService.GetLineRate(itemCode, customerLookUp.EditValue.ToString(), itemName, quantity, categoryCombo.Text, System.Convert.ToDecimal(amountEdit.EditValue), discountCode);
				}
			}
			else
			{
				rate = ValueConverter.ToDecimal(line[StringTable.Lookup(1114663786)]);
			}

			// Rounding the rate first means the line total is built from the rounded rate.
			rate = System.Math.Round(rate, AppSettings.RoundingDigits);
			line[StringTable.Lookup(1114663786)] = rate;
			// The line total is rate less its percentage discount, times quantity, rounded. For
			// example, rate 10, discount 20 and quantity 3 give (10 − 20/100 × 10) × 3 = 24.
			line[StringTable.Lookup(1114637804)] = System.Math.Round((rate - ValueConverter.ToDecimal(line[StringTable.Lookup(1114760780)]) / 100 * rate) * ValueConverter.ToDecimal(line[StringTable.Lookup(1114698715)]), AppSettings.RoundingDigits);
			// Each repriced line is marked as changed, so a later write sends an update for it;
			// lines marked as new keep that marker.
			if (!ValueConverter.ToText(line[StringTable.Lookup(1114638846)]).Equals(StringTable.Lookup(1114642196)))
			{
				line[StringTable.Lookup(1114638846)] = StringTable.Lookup(1114642200);
			}

			line.EndEdit();
		}

		// Totals and the idle handler run once after all lines are updated, not per line.
		RecalculateTotals();
		HandleIdleEvent(null, null);
	}

	/// <summary>
	/// Resets each line's discount rate, discount amount and discount code from the mode combo text
	/// and calcMode. Only one mode text computes a discount. Any other mode text sets rate and
	/// amount to zero and the code to empty. Every line also gets the changed marker unless it is
	/// new, as in RecalculateLines.
	/// </summary>
	private void RecalculateAmounts()
	{
		string discountCode;
		decimal rate, lineAmount, discount;
		DataTable lines = (DataTable) itemsGrid.DataSource;
		string itemCode = string.Empty;
		discountCode = string.Empty;
		rate = 0M;

		if (lines == null)
		{
			return;
		}

		foreach (DataRow line in lines.Rows)
		{
			line.BeginEdit();
			itemCode = ValueConverter.ToText(line[StringTable.Lookup(1114663675)]);
			discountCode = ValueConverter.ToText(line[StringTable.Lookup(1114887174)]);

			if (modeComboBox.Text.Equals(StringTable.Lookup(1115022791)))
			{
				// The discount is computed from the line's current amount, so RecalculateLines
				// should run before this if quantities or prices changed.
				lineAmount = ValueConverter.ToDecimal(line[StringTable.Lookup(1114637804)]);
				discount = 0M;

				if (calcMode.Equals(StringTable.Lookup(1114680445)))
				{
					// calcMode picks the rate source in this order: the item's own discount, the
					// form's baseAmount with attachmentName as code, the discount looked up by the
					// code editor's text, or else the application default rate and code.
					rate = pricingService.GetItemDiscount(itemCode, out discountCode);
					discount = pricingService.ComputeDiscountAmount(lineAmount, rate, discountCode);
				}
				else if (calcMode.Equals(StringTable.Lookup(1114674242)))
				{
					rate = baseAmount;
					discountCode = attachmentName;
					discount = pricingService.ComputeDiscountAmount(lineAmount, rate, discountCode);
				}
				else if (calcMode.Equals(StringTable.Lookup(1114674298)))
				{
					string codeLabel;
					rate = pricingService.GetCodeDiscount(codeEdit.Text, out codeLabel);
					discountCode = codeLabel;
					discount = pricingService.ComputeDiscountAmount(lineAmount, rate, discountCode);
				}
				else
				{
					rate = AppSettings.DefaultRate;
					discountCode = AppSettings.DefaultRateCode;
					discount = pricingService.ComputeDiscountAmount(lineAmount, rate, discountCode);
				}

				line[StringTable.Lookup(1114760759)] = rate;
				line[StringTable.Lookup(1114833634)] = discount;
				line[StringTable.Lookup(1114887174)] = discountCode;
			}
			else if (modeComboBox.Text.Equals(StringTable.Lookup(1114841010)))
			{
				line[StringTable.Lookup(1114760759)] = 0;
				line[StringTable.Lookup(1114833634)] = 0;
				line[StringTable.Lookup(1114887174)] = string.Empty;
			}
			else
			{
				line[StringTable.Lookup(1114760759)] = 0;
				line[StringTable.Lookup(1114833634)] = 0;
				line[StringTable.Lookup(1114887174)] = string.Empty;
			}

			if (!ValueConverter.ToText(line[StringTable.Lookup(1114638846)]).Equals(StringTable.Lookup(1114642196)))
			{
				line[StringTable.Lookup(1114638846)] = StringTable.Lookup(1114642200);
			}

			line.EndEdit();
		}

		RecalculateTotals();
		HandleIdleEvent(null, null);
	}

	/// <summary>
	/// Appends one new detail row to detailTable for each row that entryValidator returns for
	/// sourceCode, all tied to parentCode. Each row is priced through GetLineRate and marked new,
	/// so the next WriteDetailLog inserts it with the document number prefixed.
	/// </summary>
	private void LoadLinesFromSource(string sourceCode, string parentCode)
	{
		DataRow newRow;
		decimal quantity;
		int lineNumber = 1;

		foreach (DataRow sourceRow in entryValidator.FetchRowsByCode(sourceCode).Rows)
		{
			string itemName;
			decimal rate;
			string direction = ValueConverter.ToText(sourceRow[StringTable.Lookup(1114700248)]);
			string groupCode = ValueConverter.ToText(sourceRow[StringTable.Lookup(1114773296)]);
			itemName = ValueConverter.ToText(sourceRow[StringTable.Lookup(1114663655)]);
			string customerCode = customerLookUp.EditValue.ToString();
			quantity = ValueConverter.ToDecimal(sourceRow[StringTable.Lookup(1114698715)]);
			decimal charge = System.Convert.ToDecimal(amountEdit.EditValue);
			// The group code, not the item code, is passed as the first argument to GetLineRate,
			// and the customer, category and charge are read from the form on every row.
			rate = pricingService.GetLineRate(groupCode, customerCode, itemName, quantity, categoryCombo.Text, charge);
			// The amount is quantity times rate with no rounding, unlike the rounded total that
			// RecalculateLines writes.
			decimal amount = quantity * rate;
			// The key joins the code editor text, sourceCode, the current tick count and the
			// running line number with a fixed separator. The ticks keep keys from separate calls
			// apart, and lineNumber keeps rows from one call apart even when the ticks repeat.
			string lineKey = StringTable.Lookup(1114678098) + codeEdit.Text + StringTable.Lookup(1114678098) + sourceCode + StringTable.Lookup(1114678098) + System.DateTime.Now.Ticks.ToString() + StringTable.Lookup(1114678098) + lineNumber.ToString();

			newRow = detailTable.NewRow();
			newRow[StringTable.Lookup(1114663675)] = sourceCode;
			newRow[StringTable.Lookup(1114769599)] = ValueConverter.ToText(sourceRow[StringTable.Lookup(1114769599)]);
			newRow[StringTable.Lookup(1114638846)] = StringTable.Lookup(1114642196);
			newRow[StringTable.Lookup(1114679833)] = lineKey;
			newRow[StringTable.Lookup(1115390203)] = parentCode;
			newRow[StringTable.Lookup(1114773296)] = ValueConverter.ToText(sourceRow[StringTable.Lookup(1114773296)]);
			newRow[StringTable.Lookup(1114645252)] = ValueConverter.ToText(sourceRow[StringTable.Lookup(1114645252)]);
			newRow[StringTable.Lookup(1114698715)] = quantity;
			newRow[StringTable.Lookup(1114663655)] = itemName;
			newRow[StringTable.Lookup(1114663786)] = rate;
			newRow[StringTable.Lookup(1114637804)] = amount;
			newRow[StringTable.Lookup(1114700248)] = direction;

			detailTable.Rows.Add(newRow);
			lineNumber++;
		}
	}

	/// <summary>
	/// Deletes the current document after permission, link and confirmation checks. In Add mode
	/// nothing is written to the database; the number is handed back to numberGenerator and the
	/// form is cleared. In Edit or View mode, header, detail-log and document deletes are queued on
	/// one writer and committed together. On success it audits, closes matching forms, returns the
	/// number and clears the form. A failed commit only shows the error text and leaves the mode
	/// unchanged.
	/// </summary>
	private void DeleteDocument(bool confirm)
	{
		RecordWriter3 writer;

		string message = string.Empty, documentKey, documentNumber;
		if (currentMode == ValueConverter.EditMode.Edit || currentMode == ValueConverter.EditMode.View)
		{
			// Each pair of document types has its own permission key. A type outside the three
			// pairs skips the permission check entirely. A failed check also sets approvalCode,
			// which the audit entry uses later.
			if (documentType.Equals(DocumentTypes.PrimaryType) || documentType.Equals(DocumentTypes.PrimaryTypeAlt))
			{
				if (!accessGuard.CheckAccess(StringTable.Lookup(1115470585), PermissionChecker.AccessLevel.Delete, true, out approvalCode))
				{
					return;
				}
			}
			else if (documentType.Equals(DocumentTypes.SecondaryType) || documentType.Equals(DocumentTypes.SecondaryTypeAlt))
			{
				if (!accessGuard.CheckAccess(StringTable.Lookup(1115471397), PermissionChecker.AccessLevel.Delete, true, out approvalCode))
				{
					return;
				}
			}
			else if (documentType.Equals(DocumentTypes.DetailedType) || documentType.Equals(DocumentTypes.DetailedTypeAlt))
			{
				if (!accessGuard.CheckAccess(StringTable.Lookup(1115470570), PermissionChecker.AccessLevel.Delete, true, out approvalCode))
				{
					return;
				}
			}

			DataTable linkedRows;
			decimal linkedCount;
			linkedCount = 0M;

			// A positive count in the linked-row lookup blocks the deletion with a message, before
			// any confirmation is asked.
			linkedRows = database.SelectByValue(StringTable.Lookup(1114743169), StringTable.Lookup(1114679816), documentNo);

			if (linkedRows != null)
			{
				linkedCount = ValueConverter.ToDecimal(linkedRows.Rows[0][StringTable.Lookup(1115468808)]);
			}

			if (linkedCount > 0M)
			{
				message = StringTable.Lookup(1115468858);
				System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				return;
			}
		}

		documentKey = documentNo.Trim();
		documentNumber = documentNumberEdit.Text.Trim();
		ValueConverter.SetProgress(0);

		// When confirm is false, no prompt is shown. When it is true in a mode other than Add,
		// Edit or View, the prompt text stays empty.
		if (confirm)
		{
			if (currentMode == ValueConverter.EditMode.Add)
			{
				message = string.Format(StringTable.Lookup(1114647629), documentNumber);
			}
			else if (currentMode == ValueConverter.EditMode.Edit || currentMode == ValueConverter.EditMode.View)
			{
				message = string.Format(StringTable.Lookup(1114647581), documentNumber);
			}

			if (System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
			{
				return;
			}
		}

		if (currentMode == ValueConverter.EditMode.Add)
		{
			ValueConverter.SetProgress(50);

			// The number goes back to numberGenerator only when the edit box text, uppercased,
			// differs from a fixed looked-up text.
			if (documentNumberEdit.Text.Trim().ToUpper() != StringTable.Lookup(1114698587))
			{
				numberGenerator.WriteValue(documentNumber);
			}

			currentMode = ValueConverter.EditMode.Cleared;
			ApplyModeState();
			ValueConverter.SetProgress(100);
			return;
		}

		if (currentMode == ValueConverter.EditMode.Edit || currentMode == ValueConverter.EditMode.View)
		{
			writer = new RecordWriter3();
			string error = string.Empty;
			// The header commands are queued first, then the detail-log deletes for the detailed
			// types, then deletes on the two tables held in defaultPrefix and defaultTitle. All of
			// these share the one Commit below.
			configReader.WriteHeader(documentKey, ref writer);

			ValueConverter.SetProgress(20);

			if (documentType.Equals(DocumentTypes.DetailedType) || documentType.Equals(DocumentTypes.DetailedTypeAlt))
			{
				WriteHeaderLog(documentKey, ref writer);
			}

			ValueConverter.SetProgress(30);

			writer.BeginCommand(RecordWriter3.BatchAction.Delete, defaultPrefix);
			writer.AddCondition(StringTable.Lookup(1114679816), StringTable.Lookup(1114673589), documentKey, string.Empty);
			writer.EndCommand();

			ValueConverter.SetProgress(50);
			writer.BeginCommand(RecordWriter3.BatchAction.Delete, defaultTitle);
			writer.AddCondition(StringTable.Lookup(1114679816), StringTable.Lookup(1114673589), documentKey, string.Empty);
			writer.EndCommand();

			ValueConverter.SetProgress(80);
			// A result of 0 counts as success. Any other value leaves the form as it was and
			// reports the error returned through out.
			int result = writer.Commit(out error);
			writer = null;

			if (result == 0)
			{
				NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Delete, string.Empty, StringTable.Lookup(1115470492), string.Empty, documentKey, NoOpHelper.AuditSource.Screen, PermissionChecker.ChildSettings, AppSettings.UserId, ValueConverter.GetStationName(), AppSettings.CompanyId, System.DateTime.Now, AppInfo.ProductName, System.Windows.Forms.Application.ProductVersion, approvalCode);

				CloseMatchingForms();

				if (documentNumberEdit.Text.Trim().ToUpper() != StringTable.Lookup(1114698587))
				{
					numberGenerator.WriteValue(documentNumber);
				}

				currentMode = ValueConverter.EditMode.Cleared;
				ApplyModeState();
				ValueConverter.SetProgress(100);
				return;
			}

			message = StringTable.Lookup(1114701656) + error;
			System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
		}
	}

	/// <summary>
	/// Queues a delete of every detail log row whose document column equals documentKey. This is
	/// the same column WriteDetailLog fills with the document number, so it removes all of that
	/// document's detail rows in one command.
	/// </summary>
	private void WriteHeaderLog(string documentKey, ref RecordWriter3 writer)
	{
		writer.BeginCommand(RecordWriter3.BatchAction.Delete, StringTable.Lookup(1115470894));
		writer.AddCondition(StringTable.Lookup(1114679816), StringTable.Lookup(1114673589), documentKey, string.Empty);
		writer.EndCommand();
	}

	/// <summary>
	/// Runs SaveDocument between BeginBusy and EndBusy. If SaveDocument throws, EndBusy is not
	/// reached.
	/// </summary>
	private void OnRefreshClick(object sender, System.EventArgs e)
	{
		ValueConverter.BeginBusy();
		SaveDocument();
		ValueConverter.EndBusy();
	}

	/// <summary>
	/// Starts a new document. It checks Add permission for the current type pair, and types outside
	/// the three pairs skip the check. It then refuses with a message if the form is already in
	/// Edit or Add mode. Otherwise it resets the form, switches to Add mode and sets the
	/// placeholder number, in that order so the mode state applies to the cleared form.
	/// </summary>
	private void OnEditClick(object sender, System.EventArgs e)
	{
		if (documentType.Equals(DocumentTypes.PrimaryType) || documentType.Equals(DocumentTypes.PrimaryTypeAlt))
		{
			if (!accessGuard.CheckAccess(StringTable.Lookup(1115470585), PermissionChecker.AccessLevel.Add, true, out approvalCode))
			{
				return;
			}
		}
		else if (documentType.Equals(DocumentTypes.SecondaryType) || documentType.Equals(DocumentTypes.SecondaryTypeAlt))
		{
			if (!accessGuard.CheckAccess(StringTable.Lookup(1115471397), PermissionChecker.AccessLevel.Add, true, out approvalCode))
			{
				return;
			}
		}
		else if (documentType.Equals(DocumentTypes.DetailedType) || documentType.Equals(DocumentTypes.DetailedTypeAlt))
		{
			if (!accessGuard.CheckAccess(StringTable.Lookup(1115470570), PermissionChecker.AccessLevel.Add, true, out approvalCode))
			{
				return;
			}
		}

		if (currentMode == ValueConverter.EditMode.Edit || currentMode == ValueConverter.EditMode.Add)
		{
			System.Windows.Forms.MessageBox.Show(string.Format(StringTable.Lookup(1114701672), documentNumberEdit.EditValue), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question);
			return;
		}

		ResetForm();
		currentMode = ValueConverter.EditMode.Add;
		ApplyModeState();
		SetPlaceholderNumber();
	}

	/// <summary>
	/// Wraps DeleteDocument with confirmation turned on in the busy state. If DeleteDocument
	/// throws, EndBusy is not reached.
	/// </summary>
	private void OnDeleteDocumentClick(object sender, System.EventArgs e)
	{
		ValueConverter.BeginBusy();
		DeleteDocument(true);
		ValueConverter.EndBusy();
	}

	private void OnCloseClick(object sender, System.EventArgs e)
	{
		this.Close();
	}

	/// <summary>
	/// Removes the selected grid line after confirmation. Lines with a used quantity above zero are
	/// refused. For the detailed types, a line whose type matches one looked-up value also removes
	/// its detail rows by line key. The grid's table is refreshed and the totals are recomputed
	/// afterwards.
	/// </summary>
	private void OnDeleteRowClick(object sender, System.EventArgs e)
	{
		int rowHandle = -1;
		string itemCode = string.Empty;
		string lineKey = string.Empty;
		string lineType = string.Empty;

		decimal usedQuantity;
		usedQuantity = 0M;

		// Any failure while reading the selection, such as no selected row, is swallowed. itemCode
		// then stays empty and the method returns without prompting.
		try
		{
			rowHandle = gridView.GetSelectedRows()[0];
			itemCode = gridView.GetRowCellValue(rowHandle, StringTable.Lookup(1114663675)).ToString();
			lineKey = gridView.GetRowCellValue(rowHandle, StringTable.Lookup(1114679833)).ToString();
			lineType = gridView.GetRowCellValue(rowHandle, StringTable.Lookup(1114682231)).ToString();
			usedQuantity = System.Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.Lookup(1115466156)));
		}
		catch (System.Exception)
		{
		}

		if (itemCode.Equals(string.Empty))
		{
			return;
		}

		if (usedQuantity > 0M)
		{
			System.Windows.Forms.MessageBox.Show(string.Format(StringTable.Lookup(1115468988)), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			return;
		}

		if (System.Windows.Forms.MessageBox.Show(string.Format(StringTable.Lookup(1114641592), itemCode), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
		{
			gridView.DeleteRow(rowHandle);
			gridView.SelectRow(rowHandle);

			if (documentType.Equals(DocumentTypes.DetailedType) || documentType.Equals(DocumentTypes.DetailedTypeAlt))
			{
				// This is the same looked-up value that selects the code-based discount branch in
				// RecalculateAmounts, compared here against the line's type column.
				if (lineType.Equals(StringTable.Lookup(1114674298)))
				{
					UiHelper.RemoveMatchingRows(detailTable, lineKey);
				}
			}

			// The table is refreshed from the grid's data source after the row deletion, and only
			// then are totals recomputed.
			ValueConverter.RefreshTable((DataTable) itemsGrid.DataSource);
			RecalculateTotals();
		}
	}

	#endregion
}
