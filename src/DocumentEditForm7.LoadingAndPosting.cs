/*
 * Loads a document's header, detail rows and item lines into the form's editors and tables,
 * recalculates line amounts, checks line quantities against their detail rows, and queues or runs
 * the database writes that save or delete the document. LoadRecord drives loading. It fills the
 * header editors, calls LoadItemRows to fill detailTable, then calls LoadGridRows to fill
 * itemTable and bind it to itemGrid. itemTable and detailTable are shared by the validation, save
 * and row-delete paths, and are linked by the key column that CountDetailRows matches.
 * SaveDetailRows, BuildLedgerEntries and WriteLinkedEntries take a RecordWriter3 by reference and
 * add to the caller's writer. DeleteDocument creates its own writer, adds every step to it and
 * finishes with a single Execute.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;

public sealed partial class DocumentEditForm7 : DevExpress.XtraEditors.XtraForm
{
	/// <summary>
	/// Returns 1 when at least one checked item row's quantity, converted to base units, differs
	/// from the number of detail rows sharing its key. Returns 0 otherwise, including when
	/// itemTable is null. Mismatches are collected into one message, which is shown only outside
	/// silent mode.
	/// </summary>
	private int ValidateQuantities()
	{
		int result = 0;
		string msg;
		decimal currQty = 0;
		int postedQty = 0;
		int error = 0;
		msg = string.Empty;
		decimal sQty = 0;
		if (this.itemTable == null)
		{
			return 0;
		}
		// The message starts with a fixed header and gets one line per failing row. A closing part
		// is appended after the loop even when no row failed, but the message is shown only when
		// error is above zero.
		msg = StringTable.ains(1115371967);
		foreach (DataRow dataRow in this.itemTable.Rows)
		{
			currQty = 0;
			string sISINo = ValueConverter.ToText(dataRow[StringTable.ains(1114679833)]);
			// The quantity is read with ToInt, so it enters the product below as a whole number
			// before the base-unit factor is applied.
			currQty = ValueConverter.ToInt(dataRow[StringTable.ains(1114698715)]);
			string sItemCode = ValueConverter.ToText(dataRow[StringTable.ains(1114663675)]);
			string sUnit = ValueConverter.ToText(dataRow[StringTable.ains(1114663655)]);
			// A line quantity of 3 with a factor of 12 must match 36 detail rows, and a quantity of
			// 2 with a factor of 2.5 must match 5.
			sQty = priceCalculator.GetQuantityInBaseUnits(sItemCode, sUnit, decimal.One);
			currQty = currQty * sQty;

			// Only rows whose value in this column equals the fixed comparison string are checked.
			// All other rows pass whatever their detail count is.
			if (ValueConverter.ToText(dataRow[StringTable.ains(1114769599)]).Equals(StringTable.ains(1114675194)))
			{
				// The row's key is what CountDetailRows matches in detailTable, so a line whose
				// quantity works out to 4 needs exactly 4 detail rows carrying the same key.
				postedQty = this.CountDetailRows(sISINo);
				if (currQty != postedQty)
				{
					msg += StringTable.ains(1114928185) + sItemCode + StringTable.ains(1114670877) + ValueConverter.ToText(dataRow[StringTable.ains(1114645252)]) + StringTable.ains(1115375216);
					error++;
				}
			}
		}
		msg = msg + StringTable.ains(1115375209);
		if (error > 0)
		{
			if (!this.silentMode)
			{
				MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Counts detailTable rows whose key column text equals the argument, using an ordinal,
	/// case-sensitive comparison. A value that no row carries gives 0. ValidateQuantities passes
	/// each item row's key here.
	/// </summary>
	private int CountDetailRows(string sItemCode)
	{
		int v = 0;
		foreach (object dr in this.detailTable.Rows)
		{
			if (ValueConverter.ToText(((DataRow)dr)[StringTable.ains(1114679833)]).Equals(sItemCode))
			{
				v++;
			}
		}
		return v;
	}

	/// <summary>
	/// Counts the same way as CountDetailRows, but over archiveTable and a different column, again
	/// with an exact, case-sensitive match.
	/// </summary>
	private int CountLinkedRows(string sCode)
	{
		int v = 0;
		foreach (object dr in this.archiveTable.Rows)
		{
			if (ValueConverter.ToText(((DataRow)dr)[StringTable.ains(1115393228)]).Equals(sCode))
			{
				v++;
			}
		}
		return v;
	}

	/// <summary>
	/// Runs a query for the document code through oDb and hands each returned row to
	/// priceCalculator.urg along with oDb, so whatever urg adds lands in the caller's writer.
	/// Called both when saving a new document and when deleting a saved one.
	/// </summary>
	private void BuildLedgerEntries(string sCatatan, ref RecordWriter3 oDb)
	{
		string sSql = string.Empty;
		string sSItemCode = string.Empty;
		sSql = StringTable.ains(1115465370);
		DataTable iTable = null;
		oDb.Begin(RecordWriter3.BatchAction.Query);
		oDb.SetSql(sSql);
		oDb.SetValue(StringTable.ains(1115386032), (object)sCatatan);
		// A positive result from Run ends the method before any row is handled, so this step adds
		// nothing to oDb.
		if (oDb.Run(ref iTable) > 0)
		{
			return;
		}
		foreach (DataRow dr in iTable.Rows)
		{
			sSItemCode = ValueConverter.ToText(dr[StringTable.ains(1115342924)]);
			string sISINo = ValueConverter.ToText(dr[StringTable.ains(1114679833)]);
			// The first argument joins the row's code, a fixed separator and the row's key into
			// one composite string.
			priceCalculator.urg(sSItemCode + StringTable.ains(1114678098) + sISINo, ValueConverter.ToText(dr[StringTable.ains(1114679816)]), ValueConverter.ToText(dr[StringTable.ains(1115390203)]), ValueConverter.ToText(dr[StringTable.ains(1114663675)]), ref oDb);
		}
	}

	/// <summary>
	/// Adds the detail-row work to the caller's oDb and executes nothing itself. In silent mode it
	/// does nothing unless readOnlyMode is also set.
	/// </summary>
	private void SaveDetailRows(ref RecordWriter3 oDb)
	{
		if (this.silentMode && !this.readOnlyMode)
		{
			return;
		}
		string sTransId = string.Empty;
		string sBarcode = string.Empty;
		string sSubTransId = string.Empty;
		// In read-only mode each detail row's barcode first gets its own delete command, queued
		// ahead of the per-row calls below.
		if (this.readOnlyMode)
		{
			foreach (DataRow dr in this.detailTable.Rows)
			{
				sBarcode = ValueConverter.ToText(dr[StringTable.ains(1115342924)]);
				oDb.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1114959092));
				oDb.AddWhere(StringTable.ains(1114958470), StringTable.ains(1114673589), (object)sBarcode, StringTable.ains(1114674021));
				oDb.EndCommand();
			}
		}
		sTransId = this.recordId;
		// Only a new document runs BuildLedgerEntries and urk here, both keyed on recordId. An
		// update goes straight to the per-row calls.
		if (this.editMode == ValueConverter.EditMode.NewRecord)
		{
			this.BuildLedgerEntries(sTransId, ref oDb);
			priceCalculator.urk(sTransId, this.sourceKey, StringTable.ains(1114675194), ref oDb);
		}
		foreach (DataRow dr in this.detailTable.Rows)
		{
			// The transaction number comes from the code box here rather than recordId, so a
			// renumbered document posts its rows under the displayed code.
			sTransId = this.codeEdit.Text.Trim();
			sBarcode = ValueConverter.ToText(dr[StringTable.ains(1115342924)]);
			// Some rows carry the value that RecalculateAmounts2 treats as the added-row status.
			// They get a sub-id made of the displayed code followed by the row key. Other rows use
			// the key alone, and take their sixth ure argument and third urd argument from other
			// columns.
			if (ValueConverter.ToText(dr[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
			{
				sSubTransId = sTransId + ValueConverter.ToText(dr[StringTable.ains(1114679833)]);
				priceCalculator.ure(sBarcode, ValueConverter.ToText(dr[StringTable.ains(1114663675)]), sSubTransId, sTransId, this.sourceKey, ValueConverter.ToText(dr[StringTable.ains(1114679816)]), ref oDb);
				// categoryCombo.EditValue must be non-null here, because its ToString is called
				// for every row.
				priceCalculator.urd(sSubTransId, sTransId, ValueConverter.ToText(dr[StringTable.ains(1114679833)]), this.sourceKey, null, this.categoryCombo.EditValue.ToString(), ValueConverter.ToText(dr[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(dr[StringTable.ains(1114663786)]), null, sBarcode, ref oDb);
			}
			else
			{
				sSubTransId = ValueConverter.ToText(dr[StringTable.ains(1114679833)]);
				priceCalculator.ure(sBarcode, ValueConverter.ToText(dr[StringTable.ains(1114663675)]), sSubTransId, sTransId, this.sourceKey, ValueConverter.ToText(dr[StringTable.ains(1115466765)]), ref oDb);
				priceCalculator.urd(sSubTransId, sTransId, ValueConverter.ToText(dr[StringTable.ains(1115390203)]), this.sourceKey, null, this.categoryCombo.EditValue.ToString(), ValueConverter.ToText(dr[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(dr[StringTable.ains(1114663786)]), null, sBarcode, ref oDb);
			}
		}
	}

	/// <summary>
	/// Loads the header row for sCode into the editors and fields, then the detail and item rows,
	/// and switches the form to update mode. If the query reports a failure, nothing changes,
	/// isLoaded included. If the query returns no row, the only change is that isLoaded is set back
	/// to true.
	/// </summary>
	private void LoadRecord(string sCode)
	{
		DataAccess2.SetSql(StringTable.ains(1115465553));
		DataAccess2.AddParameter(StringTable.ains(1114698231), (object)sCode);
		DataTable dt = null;
		if (DataAccess2.Query(StringTable.ains(1114678444), ref dt, true) > 0)
		{
			return;
		}
		// While isLoaded is false, RecalculateAmounts2 returns at once. Any call to it during the
		// assignments below therefore leaves a grid that is still being filled untouched.
		this.isLoaded = false;
		if (dt != null && dt.Rows.Count > 0)
		{
			DataRow header = dt.Rows[0];
			// The code box shows recordId, not the sCode argument used for the query.
			this.codeEdit.EditValue = this.recordId;
			this.statusEdit.EditValue = ValueConverter.ToText(header[StringTable.ains(1114698511)]);
			this.categoryCombo.EditValue = ValueConverter.ToText(header[StringTable.ains(1115362039)]);
			this.dateEdit.EditValue = ValueConverter.FromDbNull(header[StringTable.ains(1114686090)]);
			this.customerLookup.EditValue = ValueConverter.ToText(header[StringTable.ains(1114698741)]);
			this.rateCombo.EditValue = ValueConverter.ToText(header[StringTable.ains(1114681173)]);
			this.amountEdit.EditValue = ValueConverter.ToDecimal(header[StringTable.ains(1114698528)]);
			this.accountEdit.EditValue = ValueConverter.ToText(header[StringTable.ains(1114686122)]);
			this.baseAmountEdit2.EditValue = ValueConverter.ToDecimal(header[StringTable.ains(1114645807)]);
			this.baseAmountEdit.EditValue = ValueConverter.ToDecimal(header[StringTable.ains(1115417659)]);
			this.netAmountEdit.EditValue = ValueConverter.ToDecimal(header[StringTable.ains(1114760759)]);
			this.discountEdit.EditValue = ValueConverter.ToDecimal(header[StringTable.ains(1115372470)]);
			this.methodCombo.EditValue = ValueConverter.ToText(header[StringTable.ains(1114887335)]);
			this.amountEdit2.EditValue = ValueConverter.ToDecimal(header[StringTable.ains(1115372422)]);
			this.amountOne = ValueConverter.ToDecimal(header[StringTable.ains(1115386729)]);
			this.amountTwo = ValueConverter.ToDecimal(header[StringTable.ains(1115386727)]);
			this.amountThree = ValueConverter.ToDecimal(header[StringTable.ains(1115386645)]);
			this.amountFour = ValueConverter.ToDecimal(header[StringTable.ains(1115386627)]);
			this.accountTwo = ValueConverter.ToText(header[StringTable.ains(1115372455)]);
			this.accountThree = ValueConverter.ToText(header[StringTable.ains(1115386620)]);
			this.accountFour = ValueConverter.ToText(header[StringTable.ains(1115461971)]);
			this.accountFive = ValueConverter.ToText(header[StringTable.ains(1114914816)]);
			this.accountSix = ValueConverter.ToText(header[StringTable.ains(1115461955)]);
			this.accountSeven = ValueConverter.ToText(header[StringTable.ains(1115386592)]);
			this.accountEight = ValueConverter.ToText(header[StringTable.ains(1115462003)]);
			this.extraReference = ValueConverter.ToText(header[StringTable.ains(1115461987)]);
			this.handlingEdit.EditValue = ValueConverter.ToDecimal(header[StringTable.ains(1115418057)]);
			this.depositEdit.EditValue = ValueConverter.ToDecimal(header[StringTable.ains(1114914940)]);
			this.interestEdit.EditValue = ValueConverter.ToText(header[StringTable.ains(1115371607)]);

			// When the column holds a boolean, statusText becomes "true" or "false" in lower case,
			// because bool.ToString gives "True" or "False". Otherwise the text of another column
			// is used.
			if (ValueConverter.ToNullableBool(header[StringTable.ains(1115417916)]).HasValue)
			{
				string sStatus = ValueConverter.ToBool(header[StringTable.ains(1115417916)]).ToString();
				this.statusText = sStatus.ToLower();
			}
			else
			{
				this.statusText = ValueConverter.ToText(header[StringTable.ains(1115417890)]);
			}
			this.creditAmount = ValueConverter.ToDecimal(header[StringTable.ains(1115386516)]);
			this.reserveAmount = ValueConverter.ToDecimal(header[StringTable.ains(1115386499)]);
			// depositAmount adds the two editor values just set to the credit and reserve amounts.
			// Handling 100, deposit 50, credit 20 and reserve 0 give 170. Convert.ToDecimal works
			// here because both editors were just given decimal values.
			this.depositAmount = Convert.ToDecimal(this.handlingEdit.EditValue) + Convert.ToDecimal(this.depositEdit.EditValue) + this.creditAmount + this.reserveAmount;
			this.firstGroup = ValueConverter.ToText(header[StringTable.ains(1115386559)]);
			this.otherGroup = ValueConverter.ToText(header[StringTable.ains(1115386532)]);
			this.secondGroup = ValueConverter.ToText(header[StringTable.ains(1115386710)]);
			this.thirdGroup = ValueConverter.ToText(header[StringTable.ains(1115389562)]);
			this.lastCode = this.customerLookup.EditValue.ToString();
			this.adjustmentNote = ValueConverter.ToText(header[StringTable.ains(1114773093)]);
			// adjustmentBox and commissionAmount are both filled from the same column.
			this.adjustmentBox.EditValue = ValueConverter.ToDecimal(header[StringTable.ains(1115149258)]);
			this.commissionAmount = ValueConverter.ToDecimal(header[StringTable.ains(1115149258)]);
			// Exceptions while reading or converting the dates are swallowed. If the due date
			// fails, neither editor changes. If only the document date fails, dueDateEdit keeps
			// the new due date and percentEdit is left as it was. A due date 30 days after the
			// document date gives 30, and an earlier due date gives a negative count.
			try
			{
				DateTime dueDate = ValueConverter.ToDateTime(header[StringTable.ains(1115367395)]).Date;
				this.dueDateEdit.EditValue = dueDate;
				TimeSpan span = dueDate - ValueConverter.ToDateTime(header[StringTable.ains(1114686090)]).Date;
				this.percentEdit.Value = (decimal)span.Days;
			}
			catch (Exception) { }

			decimal mDiscount = ValueConverter.ToDecimal(header[StringTable.ains(1115372470)]);
			decimal mHandling = ValueConverter.ToDecimal(header[StringTable.ains(1115418057)]);
			// When handling is above discount, the difference is shown: handling 150 and discount
			// 100 show 50. Equal or lower handling hides both controls and stores 0.
			if (mHandling > mDiscount)
			{
				this.balanceDueLabel.Visible = true;
				this.balanceDueEdit.Visible = true;
				this.balanceDueEdit.EditValue = mHandling - mDiscount;
			}
			else
			{
				this.balanceDueLabel.Visible = false;
				this.balanceDueEdit.Visible = false;
				this.balanceDueEdit.EditValue = 0m;
			}
			// Order matters here. LoadItemRows fills detailTable before LoadGridRows builds and
			// binds itemTable, and editMode becomes UpdateRecord only after both, just before
			// ConfigureForMode is called.
			this.ReloadAmounts();
			this.categoryText = this.categoryCombo.Text;
			this.LoadItemRows(sCode);
			this.LoadGridRows(sCode);
			this.editMode = ValueConverter.EditMode.UpdateRecord;
			this.ConfigureForMode();

			decimal mPaidOne = ValueConverter.ToDecimal(header[StringTable.ains(1114914924)]);
			decimal mPaidTwo = ValueConverter.ToDecimal(header[StringTable.ains(1114914846)]);
			// When the two paid amounts sum above zero, for example 0 and 25, customer, rate and
			// amount editing is locked. These settings come after ConfigureForMode, so they are
			// the last ones this method applies to those controls.
			if (mPaidOne + mPaidTwo > 0)
			{
				this.customerLookup.Properties.ReadOnly = true;
				this.customerButton.Enabled = false;
				this.rateCombo.Properties.ReadOnly = true;
				this.amountEdit.Properties.ReadOnly = true;
				this.clearCustomerButton.Enabled = false;
			}
			// Called with null arguments so the selection-dependent display matches the freshly
			// bound grid.
			this.OnGridSelectionChanged(null, null);
			this.UpdateDeleteButtonState();
		}
		// Set even when no header row was found.
		this.isLoaded = true;
	}

	/// <summary>
	/// Rebuilds itemTable from the document's lines and binds it to itemGrid. Most columns are
	/// copied by the same name and some from differently named source columns. itemCount is raised
	/// to the highest line number found and is never lowered here.
	/// </summary>
	private void LoadGridRows(string sCode)
	{
		DataTable dt;
		int nNo = 0;
		DataAccess2.SetSql(StringTable.ains(1115464234));
		DataAccess2.AddParameter(StringTable.ains(1114698231), (object)sCode);
		dt = null;
		if (DataAccess2.Query(StringTable.ains(1114678444), ref dt, true) > 0)
		{
			return;
		}
		this.BuildItemTable();
		if (dt != null)
		{
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				DataRow source = dt.Rows[i];
				DataRow newRow = this.itemTable.NewRow();
				// nNo is the key's digits converted to an int, so a key whose digits are 012 gives
				// 12. It is compared with itemCount after the row is added.
				nNo = Convert.ToInt32(ValueConverter.DigitsOnly(ValueConverter.ToText(source[StringTable.ains(1114679833)])));
				newRow[StringTable.ains(1114679833)] = ValueConverter.ToText(source[StringTable.ains(1114679833)]);
				// Outside silent mode, and in silent mode without readOnlyMode, rows get the same
				// status value. Only silent read-only loading gives them the other value.
				if (!this.silentMode)
				{
					newRow[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
				}
				else if (this.readOnlyMode)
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
				newRow[StringTable.ains(1115372148)] = ValueConverter.ToDecimal(source[StringTable.ains(1115372148)]);
				newRow[StringTable.ains(1114663655)] = ValueConverter.ToText(source[StringTable.ains(1114663655)]);
				newRow[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(source[StringTable.ains(1114663786)]);
				newRow[StringTable.ains(1114760780)] = ValueConverter.ToDecimal(source[StringTable.ains(1114760780)]);
				newRow[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(source[StringTable.ains(1114637804)]);
				newRow[StringTable.ains(1114760759)] = ValueConverter.ToDecimal(source[StringTable.ains(1114760759)]);
				newRow[StringTable.ains(1115372050)] = ValueConverter.ToText(source[StringTable.ains(1115372050)]);
				newRow[StringTable.ains(1115415788)] = ValueConverter.ToText(source[StringTable.ains(1115415788)]);
				newRow[StringTable.ains(1114663320)] = ValueConverter.ToText(source[StringTable.ains(1114663320)]);
				newRow[StringTable.ains(1114676363)] = ValueConverter.ToText(source[StringTable.ains(1114676363)]);
				// The rate amount is computed afresh from the stored amount, rate and note through
				// CalculateRateAmount, not read from the source row.
				newRow[StringTable.ains(1114833634)] = priceCalculator.CalculateRateAmount(ValueConverter.ToDecimal(source[StringTable.ains(1114637804)]), ValueConverter.ToDecimal(source[StringTable.ains(1114760759)]), ValueConverter.ToText(source[StringTable.ains(1114773093)]));
				newRow[StringTable.ains(1115462926)] = ValueConverter.ToDecimal(source[StringTable.ains(1115287750)]);
				newRow[StringTable.ains(1115462960)] = ValueConverter.ToDecimal(source[StringTable.ains(1115461893)]);
				newRow[StringTable.ains(1115463017)] = ValueConverter.ToText(source[StringTable.ains(1115464482)]);
				newRow[StringTable.ains(1114913713)] = ValueConverter.ToDecimal(source[StringTable.ains(1114887430)]);
				newRow[StringTable.ains(1115372093)] = ValueConverter.ToDecimal(source[StringTable.ains(1114959212)]);
				// This column starts as a copy of the loaded quantity, while the next column
				// starts at zero.
				newRow[StringTable.ains(1115387144)] = ValueConverter.ToDecimal(source[StringTable.ains(1114698715)]);
				newRow[StringTable.ains(1115463124)] = 0;
				newRow[StringTable.ains(1114887505)] = ValueConverter.ToText(source[StringTable.ains(1114887505)]);
				newRow[StringTable.ains(1115466765)] = ValueConverter.ToText(source[StringTable.ains(1115461942)]);
				newRow[StringTable.ains(1114887458)] = ValueConverter.FromDbNull(source[StringTable.ains(1114887458)]);
				newRow[StringTable.ains(1114771203)] = ValueConverter.ToText(source[StringTable.ains(1114771203)]);
				newRow[StringTable.ains(1114887174)] = ValueConverter.ToText(source[StringTable.ains(1114773093)]);
				newRow[StringTable.ains(1115372079)] = ValueConverter.ToDecimal(source[StringTable.ains(1114760759)]);
				this.itemTable.Rows.Add(newRow);
				if (nNo > this.itemCount)
				{
					this.itemCount = nNo;
				}
			}
		}
		// RefreshTotals is called once, after all rows are added and the table is bound, not once
		// per row.
		this.itemGrid.DataSource = this.itemTable;
		this.RefreshTotals();
		dt = null;
	}

	/// <summary>
	/// Fills archiveTable from a query on sCode. A row is added only when its barcode is not
	/// already in detailTable and HasDuplicateCode returns true for it.
	/// </summary>
	private void LoadLinkedRows(string sCode)
	{
		DataAccess2.SetSql(StringTable.ains(1115467152));
		DataAccess2.AddParameter(StringTable.ains(1114869133), (object)sCode);
		DataTable dt = null;
		if (DataAccess2.Query(StringTable.ains(1114678444), ref dt, true) > 0)
		{
			return;
		}
		this.BuildArchiveTable();
		if (dt != null)
		{
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				DataRow source = dt.Rows[i];
				// FindRowIndex returns -1 when no detailTable row has this barcode. Only such rows
				// go on to the duplicate check.
				if (ValueConverter.FindRowIndex(this.detailTable, StringTable.ains(1115342924), ValueConverter.ToText(source[StringTable.ains(1115342924)])) == -1)
				{
					string sISINo = ValueConverter.ToText(source[StringTable.ains(1114679833)]);
					string sBarcode = ValueConverter.ToText(source[StringTable.ains(1115342924)]);
					if (appDataService.HasDuplicateCode(sBarcode, sISINo))
					{
						DataRow newRow = this.archiveTable.NewRow();
						newRow[StringTable.ains(1114679816)] = ValueConverter.ToText(source[StringTable.ains(1114679816)]);
						// The same source value fills two columns of the new row.
						newRow[StringTable.ains(1115466765)] = ValueConverter.ToText(source[StringTable.ains(1114679816)]);
						newRow[StringTable.ains(1114679833)] = ValueConverter.ToText(source[StringTable.ains(1114679833)]);
						newRow[StringTable.ains(1115393228)] = ValueConverter.ToText(source[StringTable.ains(1115393228)]);
						newRow[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
						newRow[StringTable.ains(1114663675)] = ValueConverter.ToText(source[StringTable.ains(1114663675)]);
						newRow[StringTable.ains(1115342924)] = ValueConverter.ToText(source[StringTable.ains(1115342924)]);
						newRow[StringTable.ains(1115378765)] = ValueConverter.ToText(source[StringTable.ains(1115378765)]);
						newRow[StringTable.ains(1114663786)] = ValueConverter.ToText(source[StringTable.ains(1114663786)]);
						this.archiveTable.Rows.Add(newRow);
					}
				}
			}
		}
		dt = null;
	}

	/// <summary>
	/// Fills detailTable, after calling BuildHistoryTable, with the document's detail rows. Each
	/// row gets the same status as lines loaded outside silent mode. These are the rows that
	/// CountDetailRows counts and SaveDetailRows walks.
	/// </summary>
	private void LoadItemRows(string sCode)
	{
		DataAccess2.SetSql(StringTable.ains(1115463763));
		DataAccess2.AddParameter(StringTable.ains(1114698231), (object)sCode);
		DataTable dt = null;
		if (DataAccess2.Query(StringTable.ains(1114678444), ref dt, true) > 0)
		{
			return;
		}
		this.BuildHistoryTable();
		if (dt != null)
		{
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				DataRow source = dt.Rows[i];
				DataRow newRow = this.detailTable.NewRow();
				newRow[StringTable.ains(1114679833)] = ValueConverter.ToText(source[StringTable.ains(1114679833)]);
				newRow[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
				newRow[StringTable.ains(1114663675)] = ValueConverter.ToText(source[StringTable.ains(1114663675)]);
				newRow[StringTable.ains(1115342924)] = ValueConverter.ToText(source[StringTable.ains(1115342924)]);
				newRow[StringTable.ains(1114663786)] = ValueConverter.ToText(source[StringTable.ains(1114663786)]);
				newRow[StringTable.ains(1115390203)] = ValueConverter.ToText(source[StringTable.ains(1115390203)]);
				newRow[StringTable.ains(1115466765)] = ValueConverter.ToText(source[StringTable.ains(1115466765)]);
				this.detailTable.Rows.Add(newRow);
			}
		}
		dt = null;
	}

	/// <summary>
	/// Re-rounds each row's price, recomputes its line amount, then refreshes totals and reruns the
	/// discount handler. Does nothing until LoadRecord has finished. Still updates amountEdit's
	/// state when the grid has no data source.
	/// </summary>
	private void RecalculateAmounts2()
	{
		DataTable dt = (DataTable)this.itemGrid.DataSource;
		decimal mPrice = 0;
		if (!this.isLoaded)
		{
			return;
		}
		this.UpdateDeleteButtonState();
		if (dt == null)
		{
			return;
		}
		foreach (DataRow row in dt.Rows)
		{
			row.BeginEdit();
			mPrice = ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]);
			// Rounding the price first means the line amount is built from the stored, rounded
			// price. With two places, 19.985 becomes 19.98, because Math.Round on decimals rounds
			// halves to even.
			mPrice = Math.Round(mPrice, AppSettings.MoneyRoundingDecimals);
			row[StringTable.ains(1114663786)] = mPrice;
			// Line amount = (price - discount% x price) x quantity, rounded to the configured
			// places. Price 200, 10% and quantity 3 give (200 - 20) x 3 = 540. The row is then
			// marked changed, unless it carries the added-row status.
			row[StringTable.ains(1114637804)] = Math.Round((mPrice - ValueConverter.ToDecimal(row[StringTable.ains(1114760780)]) / 100m * mPrice) * ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), AppSettings.MoneyRoundingDecimals);
			if (!ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
			{
				row[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
			}
			row.EndEdit();
		}
		this.RefreshTotals();
		this.OnDiscountPercentChanged(null, null);
	}

	/// <summary>
	/// Enables amountEdit only when the rate combo's text is not the local currency, using an
	/// exact, case-sensitive comparison.
	/// </summary>
	private void UpdateDeleteButtonState()
	{
		if (this.rateCombo.Text.Equals(AppSettings.LocalCurrency))
		{
			this.amountEdit.Enabled = false;
			return;
		}
		this.amountEdit.Enabled = true;
	}

	/// <summary>
	/// Resets each row's rate and rate amount according to the method combo. One method looks up
	/// the item's rate and computes the rate amount from the line amount. Any other method zeroes
	/// both and clears the note. Unlike RecalculateAmounts2, this method does not check isLoaded.
	/// </summary>
	private void RecalculateRowStatuses()
	{
		DataTable dt = (DataTable)this.itemGrid.DataSource;
		string sItemCode = string.Empty;
		string sNote = string.Empty;
		decimal mRate = 0;
		if (dt == null)
		{
			return;
		}
		foreach (DataRow row in dt.Rows)
		{
			row.BeginEdit();
			sItemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
			// The note read here is overwritten by ResolveItemRate's out value in the rate branch,
			// and is not used in the other branches.
			sNote = ValueConverter.ToText(row[StringTable.ains(1114887174)]);
			if (this.methodCombo.Text.Equals(StringTable.ains(1115022791)))
			{
				mRate = priceCalculator.ResolveItemRate(sItemCode, out sNote);
				decimal mAmount = ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
				decimal mResult = priceCalculator.CalculateRateAmount(mAmount, mRate, sNote);
				row[StringTable.ains(1114760759)] = mRate;
				row[StringTable.ains(1114833634)] = mResult;
			}
			else if (this.methodCombo.Text.Equals(StringTable.ains(1114841010)))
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
			// Rows are marked changed unless they carry the added-row status, then totals and the
			// discount handler are refreshed after the loop.
			if (!ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
			{
				row[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
			}
			row.EndEdit();
		}
		this.RefreshTotals();
		this.OnDiscountPercentChanged(null, null);
	}

	/// <summary>
	/// Deletes the current document. A new document only releases its number and bindings. A saved
	/// document gets its reversals and deletes added to one RecordWriter3, whose single Execute
	/// result decides whether the form is reset or an error is shown.
	/// </summary>
	private void DeleteDocument(bool bConfirm)
	{
		if (this.editMode == ValueConverter.EditMode.PostedRecord || this.editMode == ValueConverter.EditMode.UpdateRecord)
		{
			// Saved documents require delete permission. When the check fails, the method returns
			// before any progress update or prompt.
			if (!permissionChecker.CheckPermission(StringTable.ains(1115459159), PermissionChecker.AccessLevel.Delete, true, out this.authorizedUser))
			{
				return;
			}
		}
		string msg = string.Empty;
		string sCode = this.recordId.Trim();
		string sTransNo = this.codeEdit.Text.Trim();
		ValueConverter.SetProgress(0);
		// A result of 2 from LoadRecordsAlt stops the deletion before the confirmation prompt.
		if (reportService.LoadRecordsAlt(sCode, bConfirm) == 2)
		{
			return;
		}
		if (bConfirm)
		{
			// For any mode other than these three, the message stays empty, but the Yes/No prompt
			// is still shown.
			if (this.editMode == ValueConverter.EditMode.NewRecord)
			{
				msg = string.Format(StringTable.ains(1115369465), sTransNo);
			}
			else if (this.editMode == ValueConverter.EditMode.PostedRecord || this.editMode == ValueConverter.EditMode.UpdateRecord)
			{
				msg = string.Format(StringTable.ains(1114827241), sTransNo);
			}
			if (MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
		}
		// For a new document nothing is in the database yet, so only references and bindings are
		// released.
		if (this.editMode == ValueConverter.EditMode.NewRecord)
		{
			ValueConverter.SetProgress(50);
			// The cached number is written back only when the code box does not hold this fixed
			// value, compared after trimming and upper-casing.
			if (this.codeEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
			{
				primaryCache.WriteValue(sTransNo);
			}
			this.detailBinding.WriteValue(this.lastName);
			this.editMode = ValueConverter.EditMode.ReadOnly;
			this.ConfigureForMode();
			ValueConverter.SetProgress(100);
			return;
		}
		if (this.editMode == ValueConverter.EditMode.PostedRecord || this.editMode == ValueConverter.EditMode.UpdateRecord)
		{
			RecordWriter3 oDb = new RecordWriter3();
			string sError = string.Empty;
			oDb.Reset();
			ValueConverter.SetProgress(30);
			// The steps are added in this order: journal header, ledger entries from
			// BuildLedgerEntries, urk, the reversals from WriteLinkedEntries, then the two deletes
			// keyed on the document code.
			journalWriter.WriteHeader(sCode, ref oDb);
			ValueConverter.SetProgress(50);
			this.BuildLedgerEntries(sCode, ref oDb);
			priceCalculator.urk(sCode, this.sourceKey, StringTable.ains(1114675194), ref oDb);
			this.WriteLinkedEntries(sCode, ref oDb);
			ValueConverter.SetProgress(60);
			oDb.Begin(RecordWriter3.BatchAction.Delete, this.defaultType);
			oDb.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), (object)sCode, string.Empty);
			oDb.EndCommand();
			ValueConverter.SetProgress(80);
			oDb.Begin(RecordWriter3.BatchAction.Delete, this.defaultStatus);
			oDb.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), (object)sCode, string.Empty);
			oDb.EndCommand();
			// Only a result of 0 leads to the audit entry, the refresh of open forms and the reset
			// to read-only. Any other result shows the error text from Execute and leaves the form
			// in its current mode.
			int nResult = oDb.Execute(out sError);
			oDb = null;
			if (nResult == 0)
			{
				// The audit entry is skipped in silent mode, but open forms are still refreshed.
				if (!this.silentMode)
				{
					NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Delete, string.Empty, StringTable.ains(1115463694), string.Empty, sCode, NoOpHelper.AuditSource.Transaction, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, this.authorizedUser);
				}
				this.RefreshOpenForms();
				if (this.codeEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
				{
					primaryCache.WriteValue(sTransNo);
				}
				this.detailBinding.WriteValue(this.lastName);
				this.editMode = ValueConverter.EditMode.ReadOnly;
				this.ConfigureForMode();
				ValueConverter.SetProgress(100);
				return;
			}
			msg = string.Format(StringTable.ains(1115244322), sTransNo);
			ErrorReporter.Show(msg, sError);
		}
	}

	/// <summary>
	/// Queries the entries linked to the document code. For each one it calls ReverseStockEntry and
	/// writes the negated amount through RecordWriter2, both on the caller's oDb. A failed query or
	/// a null table adds nothing.
	/// </summary>
	private void WriteLinkedEntries(string sCatatan, ref RecordWriter3 oDb)
	{
		DataTable iTable;
		string sSql = string.Empty;
		sSql = StringTable.ains(1115463719);
		iTable = null;
		oDb.Begin(RecordWriter3.BatchAction.Query);
		oDb.SetSql(sSql);
		oDb.SetValue(StringTable.ains(1114679816), (object)sCatatan);
		if (oDb.Run(ref iTable) > 0)
		{
			return;
		}
		if (iTable == null)
		{
			return;
		}
		foreach (DataRow dr in iTable.Rows)
		{
			string sAccount = ValueConverter.ToText(dr[StringTable.ains(1114644440)]);
			string sRecordCode = ValueConverter.ToText(dr[StringTable.ains(1115461942)]);
			decimal mAmount = ValueConverter.ToDecimal(dr[StringTable.ains(1114679962)]);
			priceCalculator.ReverseStockEntry(sAccount, sCatatan, ValueConverter.ToText(dr[StringTable.ains(1114887505)]), ValueConverter.ToText(dr[StringTable.ains(1114663214)]), ref oDb);
			// The amount is multiplied by -1, so a linked amount of 250 is written as -250.
			RecordWriter2.WriteAmountRecord(sRecordCode, decimal.MinusOne * mAmount, ref oDb);
		}
		iTable = null;
	}

	private void OnRefreshClick(object sender, EventArgs e)
	{
		ValueConverter.HideProgress();
		this.ResolveStatus();
		ValueConverter.SetActivity();
	}

	private void OnDeleteDocumentClick(object sender, EventArgs e)
	{
		// SetActivity runs after DeleteDocument in every case, including when the deletion is
		// refused or cancelled.
		ValueConverter.HideProgress();
		this.DeleteDocument(true);
		ValueConverter.SetActivity();
	}

	private void OnCloseClick(object sender, EventArgs e)
	{
		this.Close();
	}

	/// <summary>
	/// Deletes the selected item line and its detail rows after a Yes answer. When no row is
	/// selected or reading the cells fails, the exception is swallowed, the code stays empty and an
	/// information message is shown instead.
	/// </summary>
	private void OnDeleteRowClick(object sender, EventArgs e)
	{
		int index = -1;
		string sSelectedItemCode = string.Empty;
		string sSelectedNo = string.Empty;
		try
		{
			index = this.itemGridView.GetSelectedRows()[0];
			sSelectedItemCode = this.itemGridView.GetRowCellValue(index, StringTable.ains(1114663675)).ToString();
			sSelectedNo = this.itemGridView.GetRowCellValue(index, StringTable.ains(1114679833)).ToString();
		}
		catch (Exception) { }
		if (sSelectedItemCode.Equals(string.Empty))
		{
			MessageBox.Show(string.Format(StringTable.ains(1115376649)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		if (MessageBox.Show(string.Format(StringTable.ains(1114641592), sSelectedItemCode), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
		{
			this.itemGridView.DeleteRow(index);
			// The key captured before deletion is used to remove matching detail rows. This
			// happens before RenumberRows, which works on the remaining lines.
			UiHelper.RemoveRowsMatchingCode(this.detailTable, sSelectedNo);
			ValueConverter.RenumberRows((DataTable)this.itemGrid.DataSource);
			this.RefreshTotals();
		}
	}

	private void OnPlaceholderClick(object sender, EventArgs e)
	{
	}

	//
	// Summary:
	//     Handle the SelectionChanged event of the gridView control.
	private void OnGridSelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		int index = -1;
		string sSelectedCode = string.Empty;
		string sSelectedName = string.Empty;
		string sUnit = string.Empty;
		// All reads share one try block. If a cell is missing or null, the rest is skipped,
		// including the previousLine calls, while sSelectedCode keeps any value read before the
		// failure.
		try
		{
			index = this.itemGridView.GetSelectedRows()[0];
			sSelectedCode = this.itemGridView.GetRowCellValue(index, StringTable.ains(1114663675)).ToString();
			this.itemGridView.GetRowCellValue(index, StringTable.ains(1114769599)).ToString();
			this.itemGridView.GetRowCellValue(index, StringTable.ains(1114769580)).ToString();
			sSelectedName = this.itemGridView.GetRowCellValue(index, StringTable.ains(1114682231)).ToString();
			sUnit = this.itemGridView.GetRowCellValue(index, StringTable.ains(1114663655)).ToString();
			this.previousLine.eia(sSelectedCode);
			this.previousLine.eie(sUnit);
			this.previousLine.eil(sSelectedName);
		}
		catch (Exception) { }
		// Pending totals are refreshed even when nothing is selected, and the flag is cleared only
		// after RefreshTotals returns.
		if (this.totalsPending)
		{
			this.RefreshTotals();
			this.totalsPending = false;
		}
		if (sSelectedCode.Equals(string.Empty)) { return; }
		// With an item selected, editColumn is made read-only, and the picture, caption and name
		// repository are loaded for that item code.
		this.editColumn.OptionsColumn.AllowEdit = false;
		itemLookup.LoadPictureAndCaption(sSelectedCode, this.pictureEdit, this.extraLabel);
		appDataService.FillRepositoryByQuery(this.nameRepository, sSelectedCode);
	}
}
