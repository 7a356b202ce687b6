/*
 * Loads one stored record into this form and keeps its grid amounts in step with the header
 * editors. LoadRecord reads the header row and then calls the bonus, summary, detail and ledger
 * loaders. Each loader runs SetSql, AddParameter and Query, and returns before touching its table
 * when Query gives a positive count. LoadFormFields instead copies a source document, and
 * BuildJournalRows and AddLedgerEntry turn its lines into new rows in mainTable and detailTable.
 * RecalculateRows and RecalculateMethod rewrite price, amount and tax on the bound rows and then
 * call RecalculateTotals. mainRowCount, currentMode and repricingEnabled carry state between these
 * steps.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class DateFilterForm : DevExpress.XtraEditors.XtraForm
{	
    /// <summary>
    /// Fills the header editors and fields from the stored record, loads the child tables, then
    /// locks editors based on stored values and switches editMode. Callers must pass an identifier
    /// the header query accepts, since every child loader is keyed the same way.
    /// </summary>
    private void LoadRecord(string recordId)
	{
		// The query is run before anything on the form changes. A positive result returns here
		// with the current fields, tables and repricingEnabled left exactly as they were.
		dataService.SetSql(StringTable.ains(1115386249));
		dataService.AddParameter(StringTable.ains(1114698231), (object)recordId);
		DataTable therTable = null;
		if (dataService.Query(StringTable.ains(1114678444), ref therTable, true) > 0)
		{
			return;
		}
		// repricingEnabled stays false for the whole load. RecalculateRows returns at once while it is false,
		// so filling the fields and grids here does not trigger repricing. It is only set back to
		// true on the last line.
		repricingEnabled = false;
		// ClearForm and the history write run even when the query returns no rows. In that case
		// the form ends up cleared, with only repricingEnabled restored at the end.
		ClearForm();
		if (!skipHistory)
		{
			// History is written before the header fields are filled, and only while skipHistory is
			// false.
			appDataService.SaveHistory(recordId, reportName, true, ValueConverter.GetMachineName(), PermissionChecker.ChildSettings);
		}
		// The header fields are read only from row 0. Any further rows returned by the query are
		// ignored.
		if (therTable != null && therTable.Rows.Count > 0)
		{
			codeEdit.EditValue = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1114679816)]);
			extraInfoEdit.EditValue = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1114698511)]);
			savedWarehouseCode = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1115362039)]);
			// statusFilterComboBox must be filled before LoadSummaryRows runs, because that query binds statusFilterComboBox.Text
			// rather than recordId.
			statusFilterComboBox.EditValue = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1115362039)]);
			// The date is taken through FromDbNull, not ToText, so the editor receives the
			// converted database value instead of a text form.
			dateEdit.EditValue = ValueConverter.FromDbNull(therTable.Rows[0][StringTable.ains(1114686090)]);
			itemLookUpEdit.EditValue = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1114698741)]);
			addressLine1 = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1115386425)]);
			addressLine2 = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1115386409)]);
			alho = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1115386586)]);
			postalCode = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1115386571)]);
			lookupCodeEdit.EditValue = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1115372528)]);
			priceTypeComboBox.EditValue = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1114681173)]);
			// The two rate editors are filled through ToDecimal, so a database null or empty value
			// becomes whatever ToDecimal returns for it rather than text.
			rateEdit2.EditValue = ValueConverter.ToDecimal(therTable.Rows[0][StringTable.ains(1114698528)]);
			remarkEdit.EditValue = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1114686122)]);
			rateEdit.EditValue = ValueConverter.ToDecimal(therTable.Rows[0][StringTable.ains(1114645807)]);
			modeComboBox.EditValue = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1114887335)]);
			alha = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1115473676)]);
			customerName = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1115372455)]);
			customerCode = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1115386620)]);
			alhd = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1115461971)]);
			alhe = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1115473727)]);
			labelSourceText = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1114914816)]);
			labelCustomerText = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1115461955)]);
			departmentName = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1115386592)]);
			alhi = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1115462003)]);
			costCentre = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1115461987)]);
			string valueText;
			// When the first column holds a boolean, alih gets its lowercase text. A stored true
			// gives bool.ToString "True", which becomes "true". Otherwise alih falls back to the
			// text of a second column.
			if (ValueConverter.ToNullableBool(therTable.Rows[0][StringTable.ains(1115417916)]).HasValue)
			{
				valueText = ValueConverter.ToBool(therTable.Rows[0][StringTable.ains(1115417916)]).ToString();
				alih = valueText.ToLower();
			}
			else
			{
				alih = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1115417890)]);
			}
			// lowerLimit and roundingAmount are read as decimals here. They are only stored in
			// fields and are not used elsewhere in this method.
			lowerLimit = ValueConverter.ToDecimal(therTable.Rows[0][StringTable.ains(1115386516)]);
			roundingAmount = ValueConverter.ToDecimal(therTable.Rows[0][StringTable.ains(1115386499)]);
			searchText = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1115386559)]);
			searchName = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1115386532)]);
			alhy = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1115386710)]);
			alia = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1115389562)]);
			// This reads itemLookUpEdit after line 38 has set it. ToString on its EditValue needs that value
			// to be non-null.
			savedPartyCode = itemLookUpEdit.EditValue.ToString();
			fallbackNumber = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1115149279)]);
			currency = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1115417643)]);
			carriedAmount = ValueConverter.ToDecimal(therTable.Rows[0][StringTable.ains(1115346981)]);
			// settledAmount keeps the stored value. carriedAmount then has priceCalculator.CalculateTotal of lookupCodeEdit's text added to it.
			// With a stored 50 and CalculateTotal returning 20, settledAmount is 50 and carriedAmount is 70.
			settledAmount = carriedAmount;
			carriedAmount = priceCalculator.avgc(lookupCodeEdit.Text) + carriedAmount;
			// baseAmount is read after carriedAmount has been adjusted. It takes no part in that
			// sum.
			baseAmount = ValueConverter.ToDecimal(therTable.Rows[0][StringTable.ains(1115473697)]);
			ValueConverter.ToDecimal(therTable.Rows[0][StringTable.ains(1115372470)]);
			// The child loaders run in this order: bonus, summary, detail. LoadDetailRows binds
			// gridControl and calls RecalculateTotals, so the grid exists before the lock below
			// turns editing off.
			LoadBonusRows(recordId);
			LoadSummaryRows(recordId);
			LoadDetailRows(recordId);
			// The lock value is read after the grids are loaded. With editMode Edit and a stored
			// 3, the item, code and mode editors, the reference button and the grid become
			// read-only. With 0 they stay as they are.
			decimal @decimal = ValueConverter.ToDecimal(therTable.Rows[0][StringTable.ains(1115528848)]);
			// editMode is still the mode the form was opened in at this point. The lock applies only
			// when that mode is Edit and the stored value is above zero. The line below then switches the
			// form to Delete (the loaded state).
			if (editMode == ValueConverter.EditMode.Edit && @decimal > 0m)
			{
				itemLookUpEdit.Properties.ReadOnly = true;
				editButton.Enabled = false;
				codeEdit.Properties.ReadOnly = true;
				modeComboBox.Enabled = false;
				referenceLookupButton.Enabled = false;
				gridView.OptionsBehavior.Editable = false;
			}
			// LoadLedgerRows is keyed by currentMode, not editMode, so running it before the mode
			// switch does not change which ledger rows load.
			LoadLedgerRows(recordId);
			// The switch to Delete happens before ApplyModeButtons, so the buttons are set for the
			// loaded state. The later locks in this method then override individual editors after
			// that call.
			editMode = ValueConverter.EditMode.Delete;
			ApplyModeButtons();
			// The refunded and returned quantities are added together. For example, 0 and 2 give
			// 2, which locks the item editor, the edit button, the price type and the rate. Only 0
			// and 0 leave them unlocked.
			var refundedQuantity = ValueConverter.ToDecimal(therTable.Rows[0][StringTable.ains(1114914924)]);
			var returnedQuantity = ValueConverter.ToDecimal(therTable.Rows[0][StringTable.ains(1114914846)]);
			if (refundedQuantity + returnedQuantity > 0)
			{
				itemLookUpEdit.Properties.ReadOnly = true;
				editButton.Enabled = false;
				priceTypeComboBox.Properties.ReadOnly = true;
				rateEdit2.Properties.ReadOnly = true;
			}
			// The selection handler is called directly with null sender and arguments once all
			// loaded values and locks are in place.
			OnSelectionChanged(null, null);
			// A non-empty lookupCodeEdit disables the fields that could change it. An empty text leaves them
			// as the earlier steps set them.
			if (!lookupCodeEdit.Text.Equals(string.Empty))
			{
				lookupCodeEdit.Enabled = false;
				referenceLookupButton.Enabled = false;
				itemLookUpEdit.Enabled = false;
				editButton.Enabled = false;
			}
			// The rate editor's enabled state follows from the price type text just loaded. It has
			// to run after the earlier lock steps have run.
			UpdateRateEnabled();
		}
		// This runs on both paths, with or without a header row, so repricing is active again
		// after any load that gets past the query.
		repricingEnabled = true;
	}
	/// <summary>
	/// Rebuilds mainTable from the stored detail lines and binds it to the grid. Totals are recalculated
	/// only after every row has been added.
	/// </summary>
	private void LoadDetailRows(string recordId)
	{
		// lineNumber holds the numeric form of the current row's identifier and is compared with
		// mainRowCount after each add.
		int lineNumber = 0;
		dataService.SetSql(StringTable.ains(1115389546));
		dataService.AddParameter(StringTable.ains(1114698231), (object)recordId);
		DataTable therTable = null;
		if (dataService.Query(StringTable.ains(1114678444), ref therTable, true) > 0)
		{
			return;
		}
		// BuildMainTable runs only after the query has not returned early. mainTable is then
		// filled from scratch rather than appended to.
		BuildMainTable();
		if (therTable != null)
		{
			for (int i = 0; i < therTable.Rows.Count; i++)
			{
				DataRow dataRow = mainTable.NewRow();
				// The stored line identifier is converted to an integer so that mainRowCount can
				// track the largest one. Convert.ToInt32 throws if the DigitsOnly result cannot be
				// converted.
				lineNumber = Convert.ToInt32(ValueConverter.DigitsOnly(ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114679833)])));
				// The identifier column keeps the stored text unchanged. Only the comparison with
				// mainRowCount uses the numeric form.
				dataRow[StringTable.ains(1114679833)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114679833)]);
				// The row status depends on suppressRefresh and isReload. It only differs when both are true, and
				// in every other case it gets the same default marker.
				if (!suppressRefresh)
				{
					dataRow[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
				}
				else if (isReload)
				{
					dataRow[StringTable.ains(1114638846)] = StringTable.ains(1115302977);
				}
				else
				{
					dataRow[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
				}
				dataRow[StringTable.ains(1114769599)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114769599)]);
				dataRow[StringTable.ains(1114682231)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114682231)]);
				dataRow[StringTable.ains(1114698683)] = ValueConverter.ToInt(therTable.Rows[i][StringTable.ains(1114698683)]);
				dataRow[StringTable.ains(1114663675)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114663675)]);
				dataRow[StringTable.ains(1114645252)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114645252)]);
				// Two target columns are filled from the same stored quantity column, so both
				// start equal on every loaded row.
				dataRow[StringTable.ains(1114698715)] = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1114698715)]);
				dataRow[StringTable.ains(1115387144)] = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1114698715)]);
				dataRow[StringTable.ains(1115372148)] = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1115372148)]);
				// Likewise, this column and the next both come from one stored column and start
				// with the same value.
				dataRow[StringTable.ains(1115434656)] = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1115434656)]);
				dataRow[StringTable.ains(1115526562)] = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1115434656)]);
				dataRow[StringTable.ains(1114663655)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114663655)]);
				dataRow[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1114663786)]);
				dataRow[StringTable.ains(1114760780)] = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1114760780)]);
				dataRow[StringTable.ains(1114760946)] = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1114760946)]);
				dataRow[StringTable.ains(1114760883)] = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1114760883)]);
				dataRow[StringTable.ains(1114761076)] = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1114761076)]);
				dataRow[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1114637804)]);
				dataRow[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1114637804)]);
				dataRow[StringTable.ains(1114760759)] = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1114760759)]);
				dataRow[StringTable.ains(1115372050)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1115372050)]);
				dataRow[StringTable.ains(1115415788)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1115415788)]);
				dataRow[StringTable.ains(1114663320)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114663320)]);
				dataRow[StringTable.ains(1114676363)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114676363)]);
				dataRow[StringTable.ains(1114769580)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114769580)]);
				// This value is not read from storage. It is recomputed by CalculateRateAmount
				// from the stored amount and stored rate, with null as the third argument.
				dataRow[StringTable.ains(1114833634)] = priceCalculator.CalculateRateAmount(ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1114637804)]), ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1114760759)]), null);
				dataRow[StringTable.ains(1114769751)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114769751)]);
				// This target column is filled from a differently named source column.
				dataRow[StringTable.ains(1114769789)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114887198)]);
				dataRow[StringTable.ains(1115372093)] = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1115372093)]);
				// FromDbNull is used here instead of a text or number conversion, the same way the
				// header date is read.
				dataRow[StringTable.ains(1114887458)] = ValueConverter.FromDbNull(therTable.Rows[i][StringTable.ains(1114887458)]);
				dataRow[StringTable.ains(1114771203)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114771203)]);
				mainTable.Rows.Add(dataRow);
				// mainRowCount only ever rises here and is never reset by this method. With stored
				// identifiers yielding 3, 7 and 5 and a starting value of 0, it ends at 7, so
				// BuildJournalRows numbers its next row 8.
				if (lineNumber > mainRowCount)
				{
					mainRowCount = lineNumber;
				}
			}
		}
		// The grid is bound only after every row is added, and RecalculateTotals then works on the
		// complete table.
		gridControl.DataSource = mainTable;
		RecalculateTotals();
		therTable = null;
	}
	/// <summary>
	/// Refills bonusTable with the stored rows for recordId. This table is not bound to a grid or
	/// passed to RecalculateTotals.
	/// </summary>
	private void LoadBonusRows(string recordId)
	{
		dataService.SetSql(StringTable.ains(1115377787));
		dataService.AddParameter(StringTable.ains(1114698231), (object)recordId);
		DataTable therTable = null;
		if (dataService.Query(StringTable.ains(1114678444), ref therTable, true) > 0)
		{
			return;
		}
		// BuildPendingTable is called before any row is added to bonusTable and only after the
		// query has not returned early.
		BuildPendingTable();
		if (therTable != null)
		{
			for (int i = 0; i < therTable.Rows.Count; i++)
			{
				DataRow dataRow = bonusTable.NewRow();
				dataRow[StringTable.ains(1114679833)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114679833)]);
				dataRow[StringTable.ains(1115393228)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1115393228)]);
				// Every bonus row gets the same fixed status value, whatever suppressRefresh or
				// isReload hold.
				dataRow[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
				dataRow[StringTable.ains(1114663675)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114663675)]);
				dataRow[StringTable.ains(1115342924)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1115342924)]);
				dataRow[StringTable.ains(1115378765)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1115378765)]);
				dataRow[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1114663786)]);
				bonusTable.Rows.Add(dataRow);
			}
		}
		therTable = null;
	}
	/// <summary>
	/// The summary rows are looked up by statusFilterComboBox's text, not by recordId, so statusFilterComboBox must already hold
	/// the loaded value.
	/// </summary>
	private void LoadSummaryRows(string recordId)
	{
		// The only bound parameter is the combo box text. A form whose statusFilterComboBox is
		// empty runs the query with empty text.
		dataService.SetSql(StringTable.ains(1115377699));
		dataService.AddParameter(StringTable.ains(1114958484), (object)statusFilterComboBox.Text);
		DataTable therTable = null;
		if (dataService.Query(StringTable.ains(1114678444), ref therTable, true) > 0)
		{
			return;
		}
		// BuildPendingCopyTable runs before rows are added to pendingCopyTable, and each source
		// row adds exactly one row with the same fixed status value.
		BuildPendingCopyTable();
		if (therTable != null)
		{
			for (int i = 0; i < therTable.Rows.Count; i++)
			{
				DataRow dataRow = pendingCopyTable.NewRow();
				dataRow[StringTable.ains(1114679833)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114679833)]);
				dataRow[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
				dataRow[StringTable.ains(1114663675)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114663675)]);
				dataRow[StringTable.ains(1115342924)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1115342924)]);
				dataRow[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1114663786)]);
				pendingCopyTable.Rows.Add(dataRow);
			}
		}
		therTable = null;
	}
	/// <summary>
	/// Loads part of the header from a source record, filtered by recordId and currentMode. It then
	/// generates new detail rows from that source through BuildJournalRows.
	/// </summary>
	private void LoadFormFields(string recordId)
	{
		dataService.SetSql(StringTable.ains(1115389713));
		dataService.AddParameter(StringTable.ains(1114698231), (object)recordId);
		// currentMode is passed as a second filter, so the same recordId can yield different
		// header rows in different modes.
		dataService.AddParameter(StringTable.ains(1114667188), (object)currentMode);
		DataTable therTable = null;
		if (dataService.Query(StringTable.ains(1114678444), ref therTable, true) > 0)
		{
			return;
		}
		if (therTable != null && therTable.Rows.Count > 0)
		{
			// Only these editors and alih are set here. Stored fields such as addresses, customer
			// data and amounts that LoadRecord fills are left as they were.
			itemLookUpEdit.EditValue = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1114698741)]);
			priceTypeComboBox.EditValue = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1114681173)]);
			rateEdit2.EditValue = ValueConverter.ToDecimal(therTable.Rows[0][StringTable.ains(1114698528)]);
			// The status combo box is filled from a different column than in LoadRecord.
			statusFilterComboBox.EditValue = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1115361941)]);
			remarkEdit.EditValue = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1114686122)]);
			rateEdit.EditValue = ValueConverter.ToDecimal(therTable.Rows[0][StringTable.ains(1114645807)]);
			// alih is derived the same way as in LoadRecord: the lowercase boolean text when
			// present, otherwise the fallback column's text.
			if (ValueConverter.ToNullableBool(therTable.Rows[0][StringTable.ains(1115417916)]).HasValue)
			{
				string valueText = ValueConverter.ToBool(therTable.Rows[0][StringTable.ains(1115417916)]).ToString();
				alih = valueText.ToLower();
			}
			else
			{
				alih = ValueConverter.ToText(therTable.Rows[0][StringTable.ains(1115417890)]);
			}
			// Journal rows are built only when the header row exists. An empty result leaves
			// mainTable and detailTable untouched.
			BuildJournalRows(recordId);
		}
	}
	/// <summary>
	/// Turns the source document's lines into new rows in mainTable. Each row gets a fresh identifier,
	/// keeps a link to its source line, and may get ledger entries.
	/// </summary>
	private void BuildJournalRows(string recordId)
	{
		// Unlike LoadDetailRows, these rows are not copied as stored. Each gets a new identifier,
		// a fixed status value and recomputed amounts.
		dataService.SetSql(StringTable.ains(1115528838));
		dataService.AddParameter(StringTable.ains(1114698231), (object)recordId);
		DataTable therTable = null;
		if (dataService.Query(StringTable.ains(1114678444), ref therTable, true) > 0)
		{
			return;
		}
		// Both mainTable and detailTable are rebuilt before the loop, so AddLedgerEntry appends
		// into a detailTable that starts empty for this run.
		BuildMainTable();
		BuildDetailTable();
		if (therTable != null)
		{
			for (int i = 0; i < therTable.Rows.Count; i++)
			{
				string code = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114663675)]);
				string kind = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114682231)]);
				string sourceId = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114679833)]);
				// mainRowCount is incremented before the identifier is built. Starting from 7, the
				// first source row gets 8 and the second 9, so identifiers differ even if the
				// ticks match.
				mainRowCount++;
				decimal price = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1114663786)]);
				decimal quantity = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1115374515)]);
				decimal discountPercent = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1114760780)]);
				// The identifier joins the same separator, extraInfoEdit's text, the current ticks
				// and the running count. It relies on mainRowCount, not on the source identifier.
				string lineId = StringTable.ains(1114678098) + extraInfoEdit.Text + StringTable.ains(1114678098) + DateTime.Now.Ticks + StringTable.ains(1114678098) + mainRowCount;
				DataRow dataRow = mainTable.NewRow();
				dataRow[StringTable.ains(1114679833)] = lineId;
				// New rows get this status value. RecalculateRows and RecalculateMethod leave it
				// in place instead of overwriting it with their own value.
				dataRow[StringTable.ains(1114638846)] = StringTable.ains(1114642196);
				dataRow[StringTable.ains(1114769599)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114769599)]);
				dataRow[StringTable.ains(1114682231)] = kind;
				dataRow[StringTable.ains(1114698683)] = ValueConverter.ToInt(therTable.Rows[i][StringTable.ains(1114698683)]);
				dataRow[StringTable.ains(1114663675)] = code;
				dataRow[StringTable.ains(1114645252)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114645252)]);
				// The source quantity is written to three columns here, and the next column starts
				// at 0.
				dataRow[StringTable.ains(1114698715)] = quantity;
				dataRow[StringTable.ains(1115372148)] = quantity;
				dataRow[StringTable.ains(1115387144)] = quantity;
				dataRow[StringTable.ains(1115434656)] = 0;
				dataRow[StringTable.ains(1114663655)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114663655)]);
				dataRow[StringTable.ains(1114663786)] = price;
				dataRow[StringTable.ains(1114760780)] = discountPercent;
				dataRow[StringTable.ains(1114760946)] = 0m;
				dataRow[StringTable.ains(1114760883)] = 0m;
				dataRow[StringTable.ains(1114761076)] = 0m;
				// amount = (price - discount% / 100 * price) * quantity, rounded to
				// AppSettings.MoneyRoundingDecimals places. For example, a price of 200, a discount of 10 and a
				// quantity of 3 give (200 - 20) * 3 = 540.
				dataRow[StringTable.ains(1114637804)] = Math.Round((price - discountPercent / 100m * price) * quantity, AppSettings.MoneyRoundingDecimals);
				dataRow[StringTable.ains(1114760759)] = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1114760759)]);
				// The link column keeps the source line's identifier, while the row's own
				// identifier is the generated lineId.
				dataRow[StringTable.ains(1115372050)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114679833)]);
				dataRow[StringTable.ains(1115415788)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1115415788)]);
				dataRow[StringTable.ains(1114663320)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114663320)]);
				dataRow[StringTable.ains(1114676363)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114676363)]);
				// The tax amount comes from CalculateRateAmount on the source row's own amount and
				// rate columns, not from the amount computed just above.
				dataRow[StringTable.ains(1114833634)] = priceCalculator.CalculateRateAmount(ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1114637804)]), ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1114760759)]), null);
				dataRow[StringTable.ains(1114769751)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114769751)]);
				dataRow[StringTable.ains(1114769789)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114887198)]);
				dataRow[StringTable.ains(1115372093)] = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1115372093)]);
				dataRow[StringTable.ains(1114887458)] = ValueConverter.FromDbNull(therTable.Rows[i][StringTable.ains(1114887458)]);
				dataRow[StringTable.ains(1114771203)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114771203)]);
				mainTable.Rows.Add(dataRow);
				// Ledger entries are added only in the two document modes and only for lines whose
				// kind matches the fixed value. Other lines get a main row only.
				if (currentMode.Equals(DocumentTypes.DateFilterDetailA) || currentMode.Equals(DocumentTypes.DateFilterDetailB))
				{
					if (kind.Equals(StringTable.ains(1114674298)))
					{
						// sourceId selects the ledger rows of the source line, and lineId ties the
						// new entries to the main row just added.
						AddLedgerEntry(recordId, sourceId, lineId, StringTable.ains(1115018074));
					}
				}
			}
		}
		// The grid is bound after all generated rows exist, and totals are recalculated once at
		// the end.
		gridControl.DataSource = mainTable;
		RecalculateTotals();
		therTable = null;
	}
	/// <summary>
	/// Refills detailTable from the ledger rows saved for this record and currentMode.
	/// </summary>
	private void LoadLedgerRows(string recordId)
	{
		// The ledger query is filtered by recordId and currentMode, so the same record can show
		// different ledger rows per mode.
		dataService.SetSql(StringTable.ains(1115436140));
		dataService.AddParameter(StringTable.ains(1114698231), (object)recordId);
		dataService.AddParameter(StringTable.ains(1114839342), (object)currentMode);
		DataTable therTable = null;
		if (dataService.Query(StringTable.ains(1114678444), ref therTable, true) > 0)
		{
			return;
		}
		// BuildDetailTable runs after the query has not returned early, so detailTable holds only
		// these stored rows afterwards.
		BuildDetailTable();
		if (therTable != null)
		{
			for (int i = 0; i < therTable.Rows.Count; i++)
			{
				DataRow dataRow = detailTable.NewRow();
				dataRow[StringTable.ains(1114679833)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114679833)]);
				dataRow[StringTable.ains(1115390203)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1115390203)]);
				// The status column follows the same three-way rule as in LoadDetailRows, and only
				// suppressRefresh true with isReload true gives the other value.
				if (!suppressRefresh)
				{
					dataRow[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
				}
				else if (isReload)
				{
					dataRow[StringTable.ains(1114638846)] = StringTable.ains(1115302977);
				}
				else
				{
					dataRow[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
				}
				// The second status column always gets the fixed value here, whatever the flags
				// hold.
				dataRow[StringTable.ains(1115525084)] = StringTable.ains(1114641560);
				dataRow[StringTable.ains(1114769599)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114769599)]);
				// Several target columns are filled from differently named source columns, here
				// and for the column set further down.
				dataRow[StringTable.ains(1114682231)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1115389434)]);
				dataRow[StringTable.ains(1114663675)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114663675)]);
				dataRow[StringTable.ains(1114773296)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114773296)]);
				dataRow[StringTable.ains(1114645252)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114645252)]);
				dataRow[StringTable.ains(1114698715)] = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1114698715)]);
				dataRow[StringTable.ains(1114663655)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114663655)]);
				dataRow[StringTable.ains(1115389417)] = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1115389417)]);
				dataRow[StringTable.ains(1115463159)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1115463159)]);
				dataRow[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1114663786)]);
				dataRow[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1114637804)]);
				dataRow[StringTable.ains(1114700248)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1115470988)]);
				dataRow[StringTable.ains(1115372093)] = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1115372093)]);
				detailTable.Rows.Add(dataRow);
			}
		}
		therTable = null;
	}
	/// <summary>
	/// Adds ledger rows to detailTable for one source line and links each of them to lineId, the
	/// identifier of the generated detail row.
	/// </summary>
	private void AddLedgerEntry(string recordId, string sourceId, string lineId, string entryType)
	{
		// Rows are appended to detailTable and the table is not rebuilt here. Callers must have
		// built it first, as BuildJournalRows does.
		dataService.SetSql(StringTable.ains(1115436378));
		dataService.AddParameter(StringTable.ains(1114698231), (object)recordId);
		dataService.AddParameter(StringTable.ains(1114839342), (object)entryType);
		dataService.AddParameter(StringTable.ains(1115436475), (object)sourceId);
		DataTable therTable = null;
		if (dataService.Query(StringTable.ains(1114678444), ref therTable, true) > 0)
		{
			return;
		}
		// A source line with no matching ledger rows adds nothing and leaves lineId without
		// entries.
		if (therTable != null)
		{
			for (int i = 0; i < therTable.Rows.Count; i++)
			{
				string code = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114663675)]);
				// The identifier combines extraInfoEdit, the item code, the current time shifted by a
				// random 0 to 999 ms, and the loop index. The index keeps the identifiers distinct
				// inside one call.
				string entryId = StringTable.ains(1114678098) + extraInfoEdit.Text + StringTable.ains(1114678098) + code + StringTable.ains(1114678098) + DateTime.Now.AddMilliseconds((double)random.Next(1000)).Ticks + StringTable.ains(1114678098) + i;
				DataRow dataRow = detailTable.NewRow();
				// The random offset is 0 to 999 ms, which is 0 to 9,990,000 ticks. Identifiers
				// from separate calls can still repeat if the time and offset match and the code
				// is the same.
				dataRow[StringTable.ains(1114679833)] = entryId;
				dataRow[StringTable.ains(1115390203)] = lineId;
				// Both status columns get the same value used for new main rows in
				// BuildJournalRows.
				dataRow[StringTable.ains(1114638846)] = StringTable.ains(1114642196);
				dataRow[StringTable.ains(1115525084)] = StringTable.ains(1114642196);
				dataRow[StringTable.ains(1114769599)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114769599)]);
				dataRow[StringTable.ains(1114682231)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1115389434)]);
				dataRow[StringTable.ains(1114663675)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114663675)]);
				dataRow[StringTable.ains(1114773296)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114773296)]);
				dataRow[StringTable.ains(1114645252)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114645252)]);
				dataRow[StringTable.ains(1114698715)] = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1114698715)]);
				dataRow[StringTable.ains(1114663655)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1114663655)]);
				dataRow[StringTable.ains(1115389417)] = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1115389417)]);
				dataRow[StringTable.ains(1115463159)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1115463159)]);
				dataRow[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1114663786)]);
				dataRow[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(therTable.Rows[i][StringTable.ains(1114637804)]);
				dataRow[StringTable.ains(1114700248)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1115470988)]);
				dataRow[StringTable.ains(1115372093)] = ValueConverter.ToText(therTable.Rows[i][StringTable.ains(1115372093)]);
				detailTable.Rows.Add(dataRow);
			}
		}
		therTable = null;
	}
	/// <summary>
	/// Reprices every grid row and recomputes its amount, then reprices the ledger rows in the two
	/// document modes. It does nothing while repricingEnabled is false, which is the case during a load.
	/// </summary>
	private void RecalculateRows()
	{
		// The rows repriced here are those of whatever DataTable is bound to the grid. A source
		// that is not a DataTable yields null and ends the method.
		System.Data.DataTable dataSource = gridControl.DataSource as System.Data.DataTable;
		string code = string.Empty;
		decimal price;
		string unit = string.Empty;
		decimal quantity = 0m;
		string priceGroup = string.Empty;
		price = 0m;
		// The return comes before UpdateRateEnabled and RecalculateTotals, so during a load
		// neither the rate editor nor the totals are touched by this method.
		if (!repricingEnabled)
		{
			return;
		}
		// The rate editor is updated even when no data source is bound, because this call comes
		// before the null check.
		UpdateRateEnabled();
		if (dataSource == null)
		{
			return;
		}
		foreach (DataRow dataRow in dataSource.Rows)
		{
			dataRow.BeginEdit();
			code = ValueConverter.ToText(dataRow[StringTable.ains(1114663675)]);
			unit = ValueConverter.ToText(dataRow[StringTable.ains(1114663655)]);
			quantity = ValueConverter.ToDecimal(dataRow[StringTable.ains(1114698715)]);
			priceGroup = ValueConverter.ToText(dataRow[StringTable.ains(1114769751)]);
			price = ValueConverter.ToDecimal(dataRow[StringTable.ains(1114663786)]);
			// Prices are looked up only outside the two document modes. In those modes the row's
			// stored price is kept and only rounded and re-multiplied.
			if (!currentMode.Equals(DocumentTypes.DateFilterDetailA) && !currentMode.Equals(DocumentTypes.DateFilterDetailB))
			{
				if (priceGroup.Equals(string.Empty))
				{
					// itemLookUpEdit.EditValue must not be null here, because ToString is called
					// on it directly. Convert.ToDecimal turns a null rate value into 0.
					price = priceCalculator.GetItemPrice(code, itemLookUpEdit.EditValue.ToString(), unit, quantity, priceTypeComboBox.Text, Convert.ToDecimal(rateEdit2.EditValue));
				}
				else
				{
					// A non-empty price group switches the lookup to the level-based price and
					// passes the group as an extra argument.
					price = priceCalculator.GetItemPriceForLevel(code, itemLookUpEdit.EditValue.ToString(), unit, quantity, priceTypeComboBox.Text, Convert.ToDecimal(rateEdit2.EditValue), priceGroup);
				}
			}
			// Math.Round with no mode argument uses banker's rounding. With 2 decimals, 2.345
			// becomes 2.34 and 2.355 becomes 2.36.
			price = Math.Round(price, AppSettings.MoneyRoundingDecimals);
			dataRow[StringTable.ains(1114663786)] = price;
			// This applies the same discount formula as BuildJournalRows: (price - discount% / 100
			// * price) * quantity, rounded to MoneyRoundingDecimals places.
			dataRow[StringTable.ains(1114637804)] = Math.Round((price - ValueConverter.ToDecimal(dataRow[StringTable.ains(1114760780)]) / 100m * price) * ValueConverter.ToDecimal(dataRow[StringTable.ains(1114698715)]), AppSettings.MoneyRoundingDecimals);
			// Repriced rows that carry the new-row marker keep it. All others get the changed marker.
			if (!ValueConverter.ToText(dataRow[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
			{
				dataRow[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
			}
			dataRow.EndEdit();
		}
		// Ledger rows are repriced only in the two document modes, and always through GetItemPrice
		// without a price group.
		if (currentMode.Equals(DocumentTypes.DateFilterDetailA) || currentMode.Equals(DocumentTypes.DateFilterDetailB))
		{
			foreach (DataRow dataRow2 in detailTable.Rows)
			{
				dataRow2.BeginEdit();
				// The item code for a ledger row comes from a different column than the code used
				// for grid rows.
				code = ValueConverter.ToText(dataRow2[StringTable.ains(1114773296)]);
				unit = ValueConverter.ToText(dataRow2[StringTable.ains(1114663655)]);
				quantity = ValueConverter.ToDecimal(dataRow2[StringTable.ains(1114698715)]);
				price = priceCalculator.GetItemPrice(code, itemLookUpEdit.EditValue.ToString(), unit, quantity, priceTypeComboBox.Text, Convert.ToDecimal(rateEdit2.EditValue));
				price = Math.Round(price, AppSettings.MoneyRoundingDecimals);
				dataRow2[StringTable.ains(1114663786)] = price;
				// Ledger amounts are price times quantity with no discount and no second rounding.
				// A price of 12.50 and a quantity of 4 give 50.00.
				dataRow2[StringTable.ains(1114637804)] = price * ValueConverter.ToDecimal(dataRow2[StringTable.ains(1114698715)]);
				if (!ValueConverter.ToText(dataRow2[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
				{
					dataRow2[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
				}
				dataRow2.EndEdit();
			}
		}
		// Totals are recalculated once after both loops, not for each row.
		RecalculateTotals();
	}
	/// <summary>
	/// Called at the end of LoadRecord and on every RecalculateRows pass once repricing is enabled.
	/// It only toggles Enabled and never changes the rate value.
	/// </summary>
	private void UpdateRateEnabled()
	{
		// The rate editor is disabled when the currency text equals AppSettings.LocalCurrency, and enabled
		// for any other value.
		if (priceTypeComboBox.Text.Equals(AppSettings.LocalCurrency))
		{
			rateEdit2.Enabled = false;
		}
		else
		{
			rateEdit2.Enabled = true;
		}
	}
	/// <summary>
	/// Recomputes the tax rate and tax amount for each grid row based on modeComboBox's text, then
	/// recalculates the totals.
	/// </summary>
	private void RecalculateMethod()
	{
		// Unlike RecalculateRows, this method does not check repricingEnabled and runs during any
		// state once a DataTable is bound.
		System.Data.DataTable dataSource = gridControl.DataSource as System.Data.DataTable;
		string code = string.Empty;
		decimal taxRate;
		decimal amount;
		decimal taxAmount;
		string rateText = string.Empty;
		taxRate = 0m;
		if (dataSource == null)
		{
			return;
		}
		foreach (DataRow dataRow in dataSource.Rows)
		{
			dataRow.BeginEdit();
			code = ValueConverter.ToText(dataRow[StringTable.ains(1114663675)]);
			// Only this mode text leads to a rate lookup. Any other text, including the second
			// value checked below, sets both rate and tax amount to 0.
			if (modeComboBox.Text.Equals(StringTable.ains(1115022791)))
			{
				// The text result returned through rateText is not written to the row. Only the
				// numeric rate is stored.
				taxRate = priceCalculator.ResolveItemRate(code, out rateText);
				amount = ValueConverter.ToDecimal(dataRow[StringTable.ains(1114637804)]);
				// The tax is based on the row's current amount. RecalculateRows later changes the
				// amount but not this column, so the tax reflects the amount at the time this
				// method ran.
				taxAmount = priceCalculator.CalculateRateAmount(amount, taxRate, null);
				dataRow[StringTable.ains(1114760759)] = taxRate;
				dataRow[StringTable.ains(1114833634)] = taxAmount;
			}
			else if (modeComboBox.Text.Equals(StringTable.ains(1114841010)))
			{
				dataRow[StringTable.ains(1114760759)] = 0;
				dataRow[StringTable.ains(1114833634)] = 0;
			}
			else
			{
				dataRow[StringTable.ains(1114760759)] = 0;
				dataRow[StringTable.ains(1114833634)] = 0;
			}
			// This uses the same marker rule as RecalculateRows: rows with the new-row value keep
			// it, and all others get the changed value.
			if (!ValueConverter.ToText(dataRow[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
			{
				dataRow[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
			}
			dataRow.EndEdit();
		}
		// Totals are refreshed once after every row's rate and tax have been set.
		RecalculateTotals();
	}
}
