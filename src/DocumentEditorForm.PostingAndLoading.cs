/*
 * Checks entry rows against their change records, queues posting commands into a shared
 * RecordWriter3 batch, and loads a stored document into the form's editors and tables. The posting
 * methods take the writer by ref and mark a failure by setting it to null. PostAllocations and
 * PostAdjustments return at once on a null writer, so a failure in an earlier step carries through
 * the rest of the chain. Queries use either the batch writer (Begin with Query, SetSql, SetValue,
 * Run) or dataGateway (SetSql, AddParameter, Query); in both cases a result above zero is treated
 * as failure. LoadRecord fills the header editors first and then calls LoadChanges, LoadLog,
 * LoadGrid and LoadItems. This order matters because LoadLog reads accountEdit and LoadGrid reads
 * enableCheck, and both editors are set in the header step.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;

public sealed partial class DocumentEditorForm : DevExpress.XtraEditors.XtraForm
{
	/// <summary>
	/// Returns 0 to let the caller go on and 1 to stop it. For each entry row that passes the
	/// filter, the expected change count is quantity times the base-unit factor, and the actual
	/// count is the number of change rows with the same code. For example, quantity 3 with factor 1
	/// and 2 matching change rows is a mismatch, which adds one line to the message and raises num
	/// to 1.
	/// </summary>
	private int ValidateRows(bool askToContinue)
	{
		string text;
		int num;
		string text2 = string.Empty;
		text = string.Empty;
		string text3 = string.Empty;
		int num2;
		decimal num3;
		num3 = default(decimal);
		num = 0;
		num2 = 0;
		// With no entry table there is nothing to check, so the caller may go on and no message is
		// shown.
		if (entryTable == null)
		{
			return 0;
		}
		// The message starts with a header, and a line is added only for each mismatched row.
		text = StringTable.ains(1115371967);
		foreach (DataRow row in entryTable.Rows)
		{
			// Only rows whose column holds this exact value are checked; all other entry rows are
			// skipped and can never count as a mismatch.
			if (ValueConverter.ToText(row[StringTable.ains(1114769599)]).Equals(StringTable.ains(1114675194)))
			{
				int num4 = ValueConverter.ToInt(row[StringTable.ains(1114698715)]);
				text2 = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
				text3 = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
				// CountMatchingRows scans the whole change table on each call, so the work grows
				// as entry rows times change rows.
				num2 = CountMatchingRows(ValueConverter.ToText(row[StringTable.ains(1114679833)]));
				// The factor is not rounded, so a quantity of 2 with a factor of 2.5 expects 5
				// change records.
				num3 = amountCalculator.GetQuantityInBaseUnits(text2, text3, decimal.One);
				// The test is an exact decimal equality against an integer count, so a fractional
				// product can never match. For example, 3 times 0.5 gives 1.5, and such a row is
				// reported whatever the count is.
				if (num4 * num3 != num2)
				{
					text = text + StringTable.ains(1114928185) + text2 + StringTable.ains(1114670877) + ValueConverter.ToText(row[StringTable.ains(1114645252)]) + StringTable.ains(1115375216);
					num++;
				}
			}
		}
		// The footer, and the question when askToContinue is set, are added even when nothing
		// failed; the message is only shown when num is above zero.
		text += StringTable.ains(1115375209);
		if (askToContinue)
		{
			text += StringTable.ains(1115473080);
		}
		if (num > 0)
		{
			if (!askToContinue)
			{
				// When auditSuppressed is set, the message is hidden but the method still returns
				// 1, so the caller stops without any prompt.
				if (!auditSuppressed)
				{
					MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				return 1;
			}
			// Answering Yes returns 0 and lets the caller go on despite the mismatches; answering
			// No returns 1.
			if (MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				return 0;
			}
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Counts the change rows whose code text equals code by ordinal, case-sensitive comparison.
	/// changesTable must exist before this runs; with no matches the result is 0.
	/// </summary>
	private int CountMatchingRows(string code)
	{
		int num = 0;
		foreach (DataRow row in changesTable.Rows)
		{
			if (ValueConverter.ToText(row[StringTable.ains(1114679833)]).Equals(code))
			{
				num++;
			}
		}
		return num;
	}

	/// <summary>
	/// Queries the rows stored under the document number and hands each one to the calculator,
	/// using a key made of one field, a separator and the row code. A query result above zero means
	/// failure, and then mkVar is set to null, so the caller drops the whole batch.
	/// </summary>
	private void PostDetails(string documentNumber, ref RecordWriter3 mkVar)
	{
		string fieldName;
		string text;
		fieldName = StringTable.ains(1115378221);
		DataTable dataTable = null;
		// The query goes through the batch writer, and Run fills dataTable. The table is only read
		// when Run returns zero or less.
		mkVar.Begin(RecordWriter3.BatchAction.Query);
		mkVar.SetSql(fieldName);
		mkVar.SetValue(StringTable.ains(1115378400), documentNumber);
		if (mkVar.Run(ref dataTable) > 0)
		{
			mkVar = null;
			return;
		}
		foreach (DataRow row in dataTable.Rows)
		{
			text = ValueConverter.ToText(row[StringTable.ains(1115342924)]);
			string pageCode = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
			// The key passed first joins one column of the row, a separator and the row's code.
			// mkVar goes by ref, so ure may change the writer the loop keeps using.
			amountCalculator.ure(text + StringTable.ains(1114678098) + pageCode, ValueConverter.ToText(row[StringTable.ains(1114679816)]), ValueConverter.ToText(row[StringTable.ains(1115346733)]), ValueConverter.ToText(row[StringTable.ains(1114663675)]), ref mkVar);
		}
	}

	/// <summary>
	/// Adds the posting of change records to the shared batch. In adjustment mode, the stored row
	/// for each change record is deleted first, so the records written later do not duplicate it.
	/// A failed read of the stored detail rows sets mkVar to null.
	/// </summary>
	private void PostRecords(ref RecordWriter3 mkVar)
	{
		string text = string.Empty;
		string empNo = string.Empty;
		string text2 = string.Empty;
		if (isAdjustment)
		{
			foreach (DataRow row in changesTable.Rows)
			{
				empNo = ValueConverter.ToText(row[StringTable.ains(1115342924)]);
				// Each change row queues its own delete, keyed by its own identifier column, so n
				// change rows give n delete commands.
				mkVar.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1114959092));
				mkVar.AddWhere(StringTable.ains(1114958470), StringTable.ains(1114673589), empNo, StringTable.ains(1114674021));
				mkVar.EndCommand();
			}
		}
		// Only in Update (edit) mode is the existing document reversed first: its detail rows are handled
		// in local mode, and then its main posting. In other modes, records are only added.
		if (accessLevel == ValueConverter.EditMode.Update)
		{
			// In this branch text holds documentId for the reversal. Inside the loop below it is
			// reassigned to the trimmed reference text.
			text = documentId;
			if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Local)
			{
				// Returning here skips both the reversal and all record posting, and leaves mkVar
				// null for the caller.
				PostDetails(text, ref mkVar);
				if (mkVar == null)
				{
					return;
				}
			}
			// The main reversal runs in both posting modes. Only the detail reversal above depends
			// on Local mode.
			amountCalculator.uri(text, categoryCode, StringTable.ains(1114675194), ref mkVar);
		}
		foreach (DataRow row2 in changesTable.Rows)
		{
			// The reference is read from the editor and trimmed on each pass, so every record uses
			// the same reference.
			text = referenceEdit.Text.Trim();
			empNo = ValueConverter.ToText(row2[StringTable.ains(1115342924)]);
			// The two branches differ only in text2. Matched rows put the reference in front of
			// the code, so reference "R1" and code "7" give "R17"; all other rows use the code
			// alone.
			if (ValueConverter.ToText(row2[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
			{
				text2 = text + ValueConverter.ToText(row2[StringTable.ains(1114679833)]);
				amountCalculator.urd(empNo, ValueConverter.ToText(row2[StringTable.ains(1114663675)]), text2, null, ValueConverter.ToText(row2[StringTable.ains(1115346733)]), text, categoryCode, StringTable.ains(1114674978), ref mkVar);
				if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Local)
				{
					// In Local mode each record is posted a second time through the other urd
					// overload, using the same text2 and the row's price column.
					// accountEdit.EditValue must be non-null here for ToString to work.
					amountCalculator.urd(text2, text, ValueConverter.ToText(row2[StringTable.ains(1115346733)]), categoryCode, accountEdit.EditValue.ToString(), ValueConverter.ToText(row2[StringTable.ains(1114663675)]), empNo, ValueConverter.ToDecimal(row2[StringTable.ains(1114663786)]), ref mkVar);
				}
			}
			else
			{
				text2 = ValueConverter.ToText(row2[StringTable.ains(1114679833)]);
				amountCalculator.urd(empNo, ValueConverter.ToText(row2[StringTable.ains(1114663675)]), text2, null, ValueConverter.ToText(row2[StringTable.ains(1115346733)]), text, categoryCode, StringTable.ains(1114674978), ref mkVar);
				if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Local)
				{
					amountCalculator.urd(text2, text, ValueConverter.ToText(row2[StringTable.ains(1115346733)]), categoryCode, accountEdit.EditValue.ToString(), ValueConverter.ToText(row2[StringTable.ains(1114663675)]), empNo, ValueConverter.ToDecimal(row2[StringTable.ains(1114663786)]), ref mkVar);
				}
			}
		}
	}

	/// <summary>
	/// Picks a field name and a second name by kind, and builds a statement whose opening depends
	/// on the posting mode. It queries by the trimmed reference and writes one ledger detail line
	/// for each row whose rounded amount is positive. If kind matches no branch, both names stay
	/// empty. If the posting mode is neither Local nor Server, the statement text passed to SetSql
	/// is empty. Unlike the other posting steps, a failed query returns without setting writer to
	/// null.
	/// </summary>
	private void PostEntry(ref RecordWriter3 writer, string source, string kind, string journalType, DateTime postDate)
	{
		string fieldName;
		string text;
		decimal num;
		string a;
		string fieldName2 = string.Empty;
		string empNo = string.Empty;
		num = default(decimal);
		a = string.Empty;
		fieldName = string.Empty;
		text = string.Empty;
		// The first and last branches assign the same pair of names. The last kind differs only
		// inside the loop, where its account is replaced by the code resolved from the category.
		if (kind.Equals(StringTable.ains(1114689329)))
		{
			fieldName = StringTable.ains(1114928521);
			text = StringTable.ains(1114928560);
		}
		else if (kind.Equals(StringTable.ains(1114680627)))
		{
			fieldName = StringTable.ains(1114928558);
			text = StringTable.ains(1114928560);
		}
		else if (kind.Equals(StringTable.ains(1114927692)))
		{
			fieldName = StringTable.ains(1114927687);
			text = StringTable.ains(1114927717);
		}
		else if (kind.Equals(StringTable.ains(1114927639)))
		{
			fieldName = StringTable.ains(1114927618);
			text = StringTable.ains(1114927658);
		}
		else if (kind.Equals(StringTable.ains(1114927652)))
		{
			fieldName = StringTable.ains(1114927825);
			text = StringTable.ains(1114927857);
		}
		else if (kind.Equals(StringTable.ains(1115371640)))
		{
			fieldName = StringTable.ains(1114928521);
			text = StringTable.ains(1114928560);
		}
		fieldName2 = referenceEdit.Text.Trim();
		if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Local)
		{
			// The number of rounding places is written into the statement text as a number. Only
			// the opening pieces differ between Local and Server.
			empNo = StringTable.ains(1115375323) + fieldName + StringTable.ains(1115375444) + AppSettings.MoneyRoundingDecimals.ToString() + StringTable.ains(1115375503) + text + StringTable.ains(1115374798) + fieldName;
		}
		else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Server)
		{
			empNo = StringTable.ains(1115477638) + fieldName + StringTable.ains(1115477810) + AppSettings.MoneyRoundingDecimals.ToString() + StringTable.ains(1115375503) + text + StringTable.ains(1115374798) + fieldName;
		}
		DataTable dataTable = null;
		writer.Begin(RecordWriter3.BatchAction.Query);
		writer.SetSql(empNo);
		writer.SetValue(StringTable.ains(1114679816), fieldName2);
		if (writer.Run(ref dataTable) > 0)
		{
			return;
		}
		foreach (DataRow row in dataTable.Rows)
		{
			// Amounts are rounded half away from zero to AppSettings.MoneyRoundingDecimals places before testing
			// and posting, so 2.345 at 2 places gives 2.35.
			num = Math.Round(ValueConverter.ToDecimal(row[StringTable.ains(1114927170)]), AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero);
			a = ValueConverter.ToText(row[StringTable.ains(1114927217)]);
			if (kind.Equals(StringTable.ains(1115371640)))
			{
				a = JournalWriter3.ResolveCodeName(DocumentTypes.GetCode(categoryCode));
			}
			// This test uses the rounded value, so an amount of 0.004 at 2 places becomes 0.00 and
			// its row is skipped, as are rows with negative amounts.
			if (!(num > decimal.Zero))
			{
				continue;
			}
			// The second amount is subtracted only when both the discount mode and the direction
			// text match their fixed values. The positive test runs before this subtraction, so
			// for example 10.00 minus 12.00 posts -2.00.
			decimal num2 = Math.Round(ValueConverter.ToDecimal(row[StringTable.ains(1114833634)]), AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero);
			if (AppSettings.PostingDiscountMode.Equals(StringTable.ains(1114680445)) && directionEdit.Text.Equals(StringTable.ains(1115022791)))
			{
				num -= num2;
			}
			// The related account replaces a only for this kind, and the code resolved from the
			// category applies only to another kind, so the two overrides never meet on one row.
			if (AppSettings.UseRelatedPostingAccount && kind.Equals(StringTable.ains(1114680627)))
			{
				a = ledgerWriter.QueryRelatedString(accountEdit.EditValue.ToString());
			}
			// postingSequence is a field, so its numbers continue across calls on the same form;
			// the first line written gets the previous value plus one.
			postingSequence++;
			ledgerWriter.WriteDetailLinesA(a, num, journalType, postingSequence, fieldName2, StringTable.ains(1114674994), postDate, StringTable.ains(1114679482), source, Convert.ToString(codeEdit.EditValue), Convert.ToString(typeCombo.EditValue), Convert.ToDecimal(amountEdit.EditValue), JournalWriter3.SettingKeyOne, string.Empty, ref writer);
		}
	}

	/// <summary>
	/// Recalculates the allocations from the grid, then adds each amount to any stored balance or
	/// inserts a new row for it. Afterwards, rows whose stored amount is zero are deleted. The
	/// first query only serves as a gate: a failure sets writer to null and returns early, before
	/// the allocation table is cleared, so the caller drops the whole batch. A null writer, left by
	/// an earlier step, is passed through untouched.
	/// </summary>
	private void PostAllocations(ref RecordWriter3 writer, string documentNumber)
	{
		if (writer == null)
		{
			return;
		}
		string index;
		decimal num;
		string num2;
		string meterNo = string.Empty;
		index = string.Empty;
		num2 = string.Empty;
		string fieldName = string.Empty;
		num = default(decimal);
		decimal num3;
		num3 = default(decimal);
		meterNo = documentNumber;
		fieldName = StringTable.ains(1115378333);
		DataTable dataTable = null;
		writer.Begin(RecordWriter3.BatchAction.Query);
		writer.SetSql(fieldName);
		writer.SetValue(StringTable.ains(1115378521), meterNo);
		if (writer.Run(ref dataTable) > 0)
		{
			writer = null;
			return;
		}
		// ApplyTaxAllocation receives allocationTable by ref, so the loop below goes over whatever
		// table it leaves there, filled from the grid rows, the base amount, the maximum and
		// currencyCode.
		BuildTotalsTable();
		AppDataService.ApplyTaxAllocation((DataTable)entryGrid.DataSource, ref allocationTable, allocationTable, Convert.ToDecimal(baseAmountEdit.EditValue), Convert.ToDecimal(maxEdit.EditValue), dataGateway, currencyCode);
		foreach (DataRow row in allocationTable.Rows)
		{
			index = ValueConverter.ToText(row[StringTable.ains(1115326819)]);
			num = ValueConverter.ToDecimal(row[StringTable.ains(1115326738)]);
			// num2 is always documentNumber; all rows are stored under that single document.
			num2 = meterNo;
			// TryGetBalance goes through dataGateway, not the batch writer, so it sees committed
			// data and not rows already queued in this batch. A failed lookup sets writer to null.
			if (!TryGetBalance(num2, index, ref num3, ref writer))
			{
				if (writer == null)
				{
					return;
				}
				// The balance report is queued before the insert, and both use the same rounded
				// amount.
				balanceUpdater.WriteEntryReport(index, accountCode, Math.Round(num, AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero), decimal.Zero, ref writer);
				writer.Begin(RecordWriter3.BatchAction.Insert, StringTable.ains(1115378500));
				writer.SetValue(StringTable.ains(1115378521), num2);
				writer.SetValue(StringTable.ains(1115326819), index);
				writer.SetValue(StringTable.ains(1115378519), Math.Round(num, AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero));
				writer.EndCommand();
				continue;
			}
			balanceUpdater.WriteEntryReport(index, accountCode, Math.Round(num, AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero), decimal.Zero, ref writer);
			writer.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1115378500));
			// The new value is the stored balance plus the rounded allocation. For example, a
			// stored 10.00 plus 2.345 at 2 places (rounding half away from zero) gives 12.35.
			writer.SetValue(StringTable.ains(1115378519), num3 + Math.Round(num, AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero));
			writer.AddWhere(StringTable.ains(1115378521), StringTable.ains(1114673589), num2, StringTable.ains(1114745452));
			writer.AddWhere(StringTable.ains(1115326819), StringTable.ains(1114673589), index, string.Empty);
			writer.EndCommand();
		}
		// This delete is queued after every insert and update, so a row that an update brings to
		// zero, such as stored 5 plus -5, is removed by it.
		writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1115378500));
		// The only condition is that the stored amount equals zero; no document-number condition
		// is added to this delete.
		writer.AddWhere(StringTable.ains(1115378519), StringTable.ains(1114673589), 0, string.Empty);
		writer.EndCommand();
	}

	/// <summary>
	/// Brings stored allocations in line with the current allocation table. Stored keys that are no
	/// longer present are reversed with a negative entry and deleted. Keys still present post only
	/// the difference and overwrite the stored amount, so the balance change equals the new amount
	/// minus the old one. Unlike PostAllocations, the amounts here are not rounded. A null mkVar,
	/// left by an earlier step, is passed through untouched.
	/// </summary>
	private void PostAdjustments(ref RecordWriter3 mkVar, string documentNumber)
	{
		if (mkVar == null)
		{
			return;
		}
		string text;
		string text2;
		decimal num;
		string text3 = string.Empty;
		string str = string.Empty;
		string text4 = string.Empty;
		num = default(decimal);
		decimal num2;
		decimal num3;
		num3 = default(decimal);
		text3 = documentNumber;
		text4 = StringTable.ains(1115378333);
		DataTable dataTable = null;
		mkVar.Begin(RecordWriter3.BatchAction.Query);
		mkVar.SetSql(text4);
		mkVar.SetValue(StringTable.ains(1115378521), text3);
		if (mkVar.Run(ref dataTable) > 0)
		{
			mkVar = null;
			return;
		}
		// First pass over the stored rows. FindRowIndex returning -1 means the key is no longer in
		// allocationTable; for example, a stored 40 for such a key queues a report of -40 and a
		// delete.
		foreach (DataRow row in dataTable.Rows)
		{
			text = ValueConverter.ToText(row[StringTable.ains(1115326819)]);
			num = ValueConverter.ToDecimal(row[StringTable.ains(1115378519)]);
			str = text3;
			if (ValueConverter.FindRowIndex(allocationTable, StringTable.ains(1115326819), text) == -1)
			{
				balanceUpdater.WriteEntryReport(text, accountCode, num * decimal.MinusOne, decimal.Zero, ref mkVar);
				mkVar.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1115378500));
				mkVar.AddWhere(StringTable.ains(1115378521), StringTable.ains(1114673589), str, StringTable.ains(1114745452));
				mkVar.AddWhere(StringTable.ains(1115326819), StringTable.ains(1114673589), text, string.Empty);
				mkVar.EndCommand();
			}
		}
		// Second pass over the current allocations. For a stored 30 and a new 45, it reports +15
		// and sets the stored amount to 45. A key with no stored row is inserted and reported at
		// its full amount.
		foreach (DataRow row2 in allocationTable.Rows)
		{
			text = ValueConverter.ToText(row2[StringTable.ains(1115326819)]);
			num = ValueConverter.ToDecimal(row2[StringTable.ains(1115326738)]);
			str = text3;
			if (!TryGetBalance(str, text, ref num3, ref mkVar))
			{
				if (mkVar == null)
				{
					return;
				}
				balanceUpdater.WriteEntryReport(text, accountCode, num, decimal.Zero, ref mkVar);
				mkVar.Begin(RecordWriter3.BatchAction.Insert, StringTable.ains(1115378500));
				mkVar.SetValue(StringTable.ains(1115378521), str);
				mkVar.SetValue(StringTable.ains(1115326819), text);
				mkVar.SetValue(StringTable.ains(1115378519), num);
				mkVar.EndCommand();
			}
			else
			{
				// The difference is negative when the allocation falls, so going from 45 to 30
				// reports -15.
				num2 = num - num3;
				balanceUpdater.WriteEntryReport(text, accountCode, num2, decimal.Zero, ref mkVar);
				mkVar.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1115378500));
				mkVar.SetValue(StringTable.ains(1115378519), num);
				mkVar.AddWhere(StringTable.ains(1115378521), StringTable.ains(1114673589), str, StringTable.ains(1114745452));
				mkVar.AddWhere(StringTable.ains(1115326819), StringTable.ains(1114673589), text, string.Empty);
				mkVar.EndCommand();
			}
		}
	}

	/// <summary>
	/// Returns true and sets amount from the first row only when the lookup succeeds and returns at
	/// least one row. On failure, a null table or no rows, it returns false and leaves amount as it
	/// was; a failed lookup also sets writer to null, so the caller drops the whole batch.
	/// </summary>
	private bool TryGetBalance(string documentNumber, string key, ref decimal amount, ref RecordWriter3 writer)
	{
		bool result = false;
		// dataGateway is shared by every lookup in this class. SetSql and AddParameter prepare its
		// next Query, so these three calls must stay together in this order.
		dataGateway.SetSql(StringTable.ains(1115378536));
		dataGateway.AddParameter(StringTable.ains(1115378653), documentNumber);
		dataGateway.AddParameter(StringTable.ains(1115378636), key);
		DataTable dataTable = null;
		if (dataGateway.Query(StringTable.ains(1114678444), ref dataTable, true) > 0)
		{
			writer = null;
			return result;
		}
		if (dataTable == null)
		{
			return result;
		}
		if (dataTable.Rows.Count > 0)
		{
			result = true;
			amount = ValueConverter.ToDecimal(dataTable.Rows[0][StringTable.ains(1115378519)]);
		}
		return result;
	}

	/// <summary>
	/// Works like TryGetBalance but runs a different statement and takes no writer. A failed query
	/// returns false without any other signal, so the caller cannot tell a failure from a missing
	/// row.
	/// </summary>
	private bool TryGetPriorBalance(string documentNumber, string key, ref decimal amount)
	{
		bool result = false;
		dataGateway.SetSql(StringTable.ains(1115477020));
		dataGateway.AddParameter(StringTable.ains(1115378653), documentNumber);
		dataGateway.AddParameter(StringTable.ains(1115378636), key);
		DataTable dataTable = null;
		if (dataGateway.Query(StringTable.ains(1114678444), ref dataTable, true) > 0)
		{
			return result;
		}
		if (dataTable == null)
		{
			return result;
		}
		if (dataTable.Rows.Count > 0)
		{
			result = true;
			amount = ValueConverter.ToDecimal(dataTable.Rows[0][StringTable.ains(1115378519)]);
		}
		return result;
	}

	/// <summary>
	/// Adds up the allocation column without rounding. An empty allocation table gives 0.
	/// </summary>
	private decimal SumAllocations()
	{
		decimal num;
		num = default(decimal);
		foreach (DataRow row in allocationTable.Rows)
		{
			num += ValueConverter.ToDecimal(row[StringTable.ains(1115326738)]);
		}
		return num;
	}

	/// <summary>
	/// Loads the header row for id into the editors and fields, then fills the dependent tables and
	/// switches the form to Approve. A failed header query returns before anything else happens,
	/// including the history save.
	/// </summary>
	private void LoadRecord(string id)
	{
		dataGateway.SetSql(StringTable.ains(1115374758));
		dataGateway.AddParameter(StringTable.ains(1114698231), (object)id);
		DataTable dataTable = null;
		if (dataGateway.Query(StringTable.ains(1114678444), ref dataTable, true) > 0)
		{
			return;
		}
		// The history save runs whenever isLoaded is false, even if the query then finds no header
		// row.
		if (!isLoaded)
		{
			allocator.SaveHistory(id, finalizeKey, true, ValueConverter.GetMachineName(), PermissionChecker.ChildSettings);
		}
		if (dataTable != null && dataTable.Rows.Count > 0)
		{
			referenceEdit.EditValue = ValueConverter.ToText(dataTable.Rows[0][StringTable.ains(1114679816)]);
			codeEdit.EditValue = ValueConverter.ToText(dataTable.Rows[0][StringTable.ains(1114698511)]);
			dateEdit.EditValue = ValueConverter.FromDbNull(dataTable.Rows[0][StringTable.ains(1114686090)]);
			accountLookUp.EditValue = ValueConverter.ToText(dataTable.Rows[0][StringTable.ains(1114698741)]);
			defaultCode = ValueConverter.ToText(dataTable.Rows[0][StringTable.ains(1115361941)]);
			// accountEdit is set here, before LoadLog, because LoadLog filters by accountEdit.Text
			// and not by id.
			accountEdit.EditValue = ValueConverter.ToText(dataTable.Rows[0][StringTable.ains(1115361941)]);
			typeCombo.EditValue = ValueConverter.ToText(dataTable.Rows[0][StringTable.ains(1114681173)]);
			amountEdit.EditValue = ValueConverter.ToDecimal(dataTable.Rows[0][StringTable.ains(1114698528)]);
			// enableCheck is set before LoadGrid, which uses it to choose where each line's price
			// data comes from.
			enableCheck.EditValue = ValueConverter.ToBool(dataTable.Rows[0][StringTable.ains(1115474394)]);
			descriptionText.EditValue = ValueConverter.ToText(dataTable.Rows[0][StringTable.ains(1114686122)]);
			grossTotalEdit.EditValue = ValueConverter.ToDecimal(dataTable.Rows[0][StringTable.ains(1114645807)]);
			baseAmountEdit.EditValue = ValueConverter.ToDecimal(dataTable.Rows[0][StringTable.ains(1115417659)]);
			discountEdit2.EditValue = ValueConverter.ToDecimal(dataTable.Rows[0][StringTable.ains(1114760759)]);
			discountEdit.EditValue = ValueConverter.ToDecimal(dataTable.Rows[0][StringTable.ains(1115372470)]);
			discountEdit.EditValue = ValueConverter.ToDecimal(dataTable.Rows[0][StringTable.ains(1115372470)]);
			advanceEdit.EditValue = ValueConverter.ToDecimal(dataTable.Rows[0][StringTable.ains(1115372422)]);
			directionEdit.EditValue = ValueConverter.ToText(dataTable.Rows[0][StringTable.ains(1114887335)]);
			// When the flag column holds a boolean, paymentMode becomes "true" or "false", since
			// bool.ToString gives "True" or "False" and ToLower changes the case. When it holds
			// null, the text column is used instead.
			if (ValueConverter.ToNullableBool(dataTable.Rows[0][StringTable.ains(1115417916)]).HasValue)
			{
				string flag = ValueConverter.ToBool(dataTable.Rows[0][StringTable.ains(1115417916)]).ToString();
				paymentMode = flag.ToLower();
			}
			else
			{
				paymentMode = ValueConverter.ToText(dataTable.Rows[0][StringTable.ains(1115417890)]);
			}
			dateFilter = ValueConverter.ToText(dataTable.Rows[0][StringTable.ains(1115473676)]);
			fromFilter = ValueConverter.ToText(dataTable.Rows[0][StringTable.ains(1115372455)]);
			memoThree = ValueConverter.ToText(dataTable.Rows[0][StringTable.ains(1115386620)]);
			departmentFilter = ValueConverter.ToText(dataTable.Rows[0][StringTable.ains(1115461971)]);
			memoFive = ValueConverter.ToText(dataTable.Rows[0][StringTable.ains(1115473727)]);
			memoSix = ValueConverter.ToText(dataTable.Rows[0][StringTable.ains(1114914816)]);
			changeEdit.EditValue = ValueConverter.ToDecimal(dataTable.Rows[0][StringTable.ains(1115418057)]);
			creditEdit.EditValue = ValueConverter.ToDecimal(dataTable.Rows[0][StringTable.ains(1115473697)]);
			paidEdit.EditValue = ValueConverter.ToDecimal(dataTable.Rows[0][StringTable.ains(1114914940)]);
			currencyCode = ValueConverter.ToText(dataTable.Rows[0][StringTable.ains(1114773093)]);
			maxEdit.EditValue = ValueConverter.ToDecimal(dataTable.Rows[0][StringTable.ains(1115149258)]);
			// totalAmount and maxEdit both come from the same column.
			totalAmount = ValueConverter.ToDecimal(dataTable.Rows[0][StringTable.ains(1115149258)]);
			descriptionEdit.EditValue = ValueConverter.ToText(dataTable.Rows[0][StringTable.ains(1115378684)]);
			// documentDate is read from dateEdit after its EditValue is assigned, so it reflects
			// the loaded date.
			documentDate = dateEdit.DateTime;
			customerName = accountLookUp.EditValue.ToString();
			LoadChanges(id);
			LoadLog(id);
			LoadGrid(id);
			LoadItems(id);
			// After loading, the access level is Approve, so the Update-only reversal in
			// PostRecords does not run unless something sets the level back to Update.
			accessLevel = ValueConverter.EditMode.Approve;
			ConfigureButtons();
			OnSelectionChanged(null, null);
			// lastAmount is not set by this load. When it is above zero, saving and the main
			// account, customer, amount and type editors are locked.
			if (lastAmount > decimal.Zero)
			{
				saveButton.Enabled = false;
				accountEdit.Enabled = false;
				accountLookUp.Properties.ReadOnly = true;
				amountEdit.Properties.ReadOnly = true;
				typeCombo.Properties.ReadOnly = true;
			}
			UpdateDiscountEnabled();
		}
		// linesRepriced is set by LoadGrid. If no header row was found, LoadGrid does not run and
		// the flag keeps its earlier value.
		if (linesRepriced && !auditSuppressed)
		{
			MessageBox.Show(StringTable.ains(1115477186), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			ResetWorkflowState();
		}
	}

	/// <summary>
	/// The ref values are only set when the query succeeds. Otherwise the caller keeps what it
	/// passed in, as it does when a successful query finds no rows.
	/// </summary>
	private void LoadRecordAmounts(string itemCode, ref decimal price, ref string unit, ref decimal factor)
	{
		dataGateway.SetSql(StringTable.ains(1115378669));
		dataGateway.AddParameter(StringTable.ains(1115344292), itemCode);
		DataTable dataTable = null;
		if (dataGateway.Query(StringTable.ains(1114678444), ref dataTable, true) <= 0 && dataTable.Rows.Count > 0)
		{
			DataRow dataRow = dataTable.Rows[0];
			price = ValueConverter.ToDecimal(dataRow[StringTable.ains(1114679962)]);
			unit = ValueConverter.ToText(dataRow[StringTable.ains(1114663403)]);
			factor = ValueConverter.ToDecimal(dataRow[StringTable.ains(1114666594)]);
		}
	}

	/// <summary>
	/// LoadGrid calls this one when enableCheck is anything other than false; it differs from
	/// LoadRecordAmounts only in the statement it runs.
	/// </summary>
	private void LoadCurrentAmounts(string itemCode, ref decimal price, ref string unit, ref decimal factor)
	{
		dataGateway.SetSql(StringTable.ains(1115477372));
		dataGateway.AddParameter(StringTable.ains(1115344292), itemCode);
		DataTable dataTable = null;
		if (dataGateway.Query(StringTable.ains(1114678444), ref dataTable, true) <= 0 && dataTable.Rows.Count > 0)
		{
			DataRow dataRow = dataTable.Rows[0];
			price = ValueConverter.ToDecimal(dataRow[StringTable.ains(1114679962)]);
			unit = ValueConverter.ToText(dataRow[StringTable.ains(1114663403)]);
			factor = ValueConverter.ToDecimal(dataRow[StringTable.ains(1114666594)]);
		}
	}

	/// <summary>
	/// Rebuilds entryTable from the stored lines of id. Each line gets its unit price data, and its
	/// stored price is compared with a newly calculated price. A line whose prices differ is
	/// repriced and marked, and maxSequence is raised to the largest numeric part of any code seen.
	/// </summary>
	private void LoadGrid(string id)
	{
		DataTable dataTable;
		int num;
		DataRow row;
		int num2 = 0;
		decimal num3;
		decimal num4;
		string empNo;
		decimal num5;
		decimal num6;
		decimal num7;
		num5 = default(decimal);
		num6 = default(decimal);
		empNo = string.Empty;
		// The flag is reset before the query, so a failed query leaves it false.
		linesRepriced = false;
		dataGateway.SetSql(StringTable.ains(1115477500));
		dataGateway.AddParameter(StringTable.ains(1114698231), id);
		dataTable = null;
		if (dataGateway.Query(StringTable.ains(1114678444), ref dataTable, true) > 0)
		{
			return;
		}
		// Rows are created with entryTable.NewRow after this call, so the table it builds must
		// exist before the loop.
		BuildItemsTable();
		if (dataTable != null)
		{
			for (num = 0; num < dataTable.Rows.Count; num++)
			{
				row = entryTable.NewRow();
				// The numeric part of the code is kept only to update maxSequence at the end of
				// each pass.
				num2 = Convert.ToInt32(ValueConverter.DigitsOnly(ValueConverter.ToText(dataTable.Rows[num][StringTable.ains(1114679833)])));
				row[StringTable.ains(1114679833)] = ValueConverter.ToText(dataTable.Rows[num][StringTable.ains(1114679833)]);
				// The status column depends on isAdjustment, and a repriced line overwrites it
				// further down.
				if (!isAdjustment)
				{
					row[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
				}
				else
				{
					row[StringTable.ains(1114638846)] = StringTable.ains(1115302977);
				}
				row[StringTable.ains(1114769599)] = ValueConverter.ToText(dataTable.Rows[num][StringTable.ains(1114769599)]);
				row[StringTable.ains(1114682231)] = ValueConverter.ToText(dataTable.Rows[num][StringTable.ains(1114682231)]);
				row[StringTable.ains(1114698683)] = ValueConverter.ToInt(dataTable.Rows[num][StringTable.ains(1114698683)]);
				row[StringTable.ains(1114663675)] = ValueConverter.ToText(dataTable.Rows[num][StringTable.ains(1114663675)]);
				row[StringTable.ains(1114645252)] = ValueConverter.ToText(dataTable.Rows[num][StringTable.ains(1114645252)]);
				row[StringTable.ains(1114698715)] = ValueConverter.ToDecimal(dataTable.Rows[num][StringTable.ains(1114698715)]);
				row[StringTable.ains(1115372148)] = ValueConverter.ToDecimal(dataTable.Rows[num][StringTable.ains(1115372148)]);
				row[StringTable.ains(1114663655)] = ValueConverter.ToText(dataTable.Rows[num][StringTable.ains(1114663655)]);
				row[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(dataTable.Rows[num][StringTable.ains(1114663786)]);
				row[StringTable.ains(1114760780)] = ValueConverter.ToDecimal(dataTable.Rows[num][StringTable.ains(1114760780)]);
				row[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(dataTable.Rows[num][StringTable.ains(1114637804)]);
				row[StringTable.ains(1114760759)] = ValueConverter.ToDecimal(dataTable.Rows[num][StringTable.ains(1114760759)]);
				row[StringTable.ains(1115372050)] = ValueConverter.ToText(dataTable.Rows[num][StringTable.ains(1115372050)]);
				row[StringTable.ains(1115346733)] = ValueConverter.ToText(dataTable.Rows[num][StringTable.ains(1115346733)]);
				row[StringTable.ains(1115415788)] = ValueConverter.ToText(dataTable.Rows[num][StringTable.ains(1115415788)]);
				row[StringTable.ains(1114663320)] = ValueConverter.ToText(dataTable.Rows[num][StringTable.ains(1114663320)]);
				row[StringTable.ains(1114676363)] = ValueConverter.ToText(dataTable.Rows[num][StringTable.ains(1114676363)]);
				// This amount is calculated again from two stored columns and the line's currency,
				// not copied from storage.
				row[StringTable.ains(1114833634)] = amountCalculator.CalculateRateAmount(ValueConverter.ToDecimal(dataTable.Rows[num][StringTable.ains(1114637804)]), ValueConverter.ToDecimal(dataTable.Rows[num][StringTable.ains(1114760759)]), ValueConverter.ToText(dataTable.Rows[num][StringTable.ains(1114773093)]));
				row[StringTable.ains(1115372093)] = ValueConverter.ToDecimal(dataTable.Rows[num][StringTable.ains(1115372093)]);
				row[StringTable.ains(1114887458)] = ValueConverter.FromDbNull(dataTable.Rows[num][StringTable.ains(1114887458)]);
				row[StringTable.ains(1114771203)] = ValueConverter.ToText(dataTable.Rows[num][StringTable.ains(1114771203)]);
				row[StringTable.ains(1114887174)] = ValueConverter.ToText(dataTable.Rows[num][StringTable.ains(1114773093)]);
				// Like the next pair of columns, one source column is copied into two target
				// columns here.
				row[StringTable.ains(1115372079)] = ValueConverter.ToDecimal(dataTable.Rows[num][StringTable.ains(1114760759)]);
				// If a lookup fails or finds nothing, num6, empNo and num5 stay at the empty values
				// set here.
				num6 = 0m;
				empNo = string.Empty;
				num5 = 0m;
				// A value of false selects the stored amounts; any other value, including true,
				// selects the current amounts.
				if (enableCheck.EditValue.Equals(false))
				{
					LoadRecordAmounts(ValueConverter.ToText(dataTable.Rows[num][StringTable.ains(1115346733)]), ref num6, ref empNo, ref num5);
				}
				else
				{
					LoadCurrentAmounts(ValueConverter.ToText(dataTable.Rows[num][StringTable.ains(1115346733)]), ref num6, ref empNo, ref num5);
				}
				row[StringTable.ains(1115303027)] = ValueConverter.ToText(dataTable.Rows[num][StringTable.ains(1115303027)]);
				row[StringTable.ains(1115379690)] = num6;
				row[StringTable.ains(1115379611)] = empNo;
				row[StringTable.ains(1115379596)] = num5;
				row[StringTable.ains(1115302968)] = ValueConverter.ToDecimal(dataTable.Rows[num][StringTable.ains(1115302968)]);
				row[StringTable.ains(1115302952)] = ValueConverter.ToDecimal(dataTable.Rows[num][StringTable.ains(1115302968)]);
				decimal num8 = ValueConverter.ToDecimal(dataTable.Rows[num][StringTable.ains(1114663786)]);
				num7 = ValueConverter.ToDecimal(dataTable.Rows[num][StringTable.ains(1114698715)]);
				// The recalculated price uses the unit and factor just looked up, so a failed
				// lookup gives an empty unit and a factor of 0.
				num3 = amountCalculator.GetPriceForUnit(ValueConverter.ToText(dataTable.Rows[num][StringTable.ains(1114663675)]), empNo, ValueConverter.ToText(dataTable.Rows[num][StringTable.ains(1114663655)]), num5);
				num4 = ValueConverter.ToDecimal(dataTable.Rows[num][StringTable.ains(1114760780)]);
				decimal num9 = default(decimal);
				decimal num10 = num3;
				// Math.Round without a mode rounds half to even, unlike the posting code, so 2.345
				// at 2 places gives 2.34 here.
				decimal num11 = Math.Round(num8, AppSettings.MoneyRoundingDecimals);
				num3 = Math.Round(num3, AppSettings.MoneyRoundingDecimals);
				// Both values are rounded to AppSettings.MoneyRoundingDecimals places only for the comparison; the
				// unrounded new price is the one stored.
				if (num11 != num3)
				{
					// The new line total is quantity times the price less its percentage discount.
					// For example, quantity 3, price 20 and a discount of 10 give 3 times (20
					// minus 2), which is 54, and the result is then rounded.
					num9 = num7 * (num10 - num4 / new decimal(100) * num10);
					num9 = Math.Round(num9, AppSettings.MoneyRoundingDecimals);
					row[StringTable.ains(1114663786)] = num10;
					row[StringTable.ains(1114637804)] = num9;
					row[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
					linesRepriced = true;
				}
				entryTable.Rows.Add(row);
				if (num2 > maxSequence)
				{
					maxSequence = num2;
				}
			}
		}
		// The grid is bound to the rebuilt table, and the totals are recalculated from it.
		entryGrid.DataSource = entryTable;
		gridLoaded = true;
		RecalculateTotals();
		dataTable = null;
	}

	/// <summary>
	/// Fills changesTable with the stored change records for id, each marked with the same fixed
	/// status as unchanged grid lines. If the query fails, BuildHistoryTable is not called, so
	/// changesTable keeps its earlier rows.
	/// </summary>
	private void LoadChanges(string id)
	{
		dataGateway.SetSql(StringTable.ains(1115377787));
		dataGateway.AddParameter(StringTable.ains(1114698231), id);
		DataTable dataTable = null;
		if (dataGateway.Query(StringTable.ains(1114678444), ref dataTable, true) <= 0)
		{
			BuildHistoryTable();
			if (dataTable != null)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					DataRow dataRow = changesTable.NewRow();
					dataRow[StringTable.ains(1114679833)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.ains(1114679833)]);
					dataRow[StringTable.ains(1115346733)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.ains(1115346733)]);
					dataRow[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
					dataRow[StringTable.ains(1114663675)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.ains(1114663675)]);
					dataRow[StringTable.ains(1115342924)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.ains(1115342924)]);
					dataRow[StringTable.ains(1115378765)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.ains(1115378765)]);
					// The price column is copied as text, unlike LoadGrid, which copies it as a
					// decimal.
					dataRow[StringTable.ains(1114663786)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.ains(1114663786)]);
					changesTable.Rows.Add(dataRow);
				}
			}
		}
		dataTable = null;
	}

	/// <summary>
	/// Fills logTable with rows filtered by the account text; the id parameter is not used in the
	/// query. Three source columns are copied under different target names, and if the query fails
	/// logTable is not rebuilt.
	/// </summary>
	private void LoadLog(string id)
	{
		dataGateway.SetSql(StringTable.ains(1115377699));
		dataGateway.AddParameter(StringTable.ains(1114958484), accountEdit.Text);
		DataTable dataTable = null;
		if (dataGateway.Query(StringTable.ains(1114678444), ref dataTable, true) <= 0)
		{
			BuildLinesTable();
			if (dataTable != null)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					DataRow dataRow = logTable.NewRow();
					dataRow[StringTable.ains(1114679833)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.ains(1114679833)]);
					dataRow[StringTable.ains(1115379644)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.ains(1114958503)]);
					dataRow[StringTable.ains(1115379630)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.ains(1114687429)]);
					dataRow[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
					dataRow[StringTable.ains(1114663675)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.ains(1114663675)]);
					dataRow[StringTable.ains(1115342924)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.ains(1115342924)]);
					dataRow[StringTable.ains(1114663786)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.ains(1114663786)]);
					dataRow[StringTable.ains(1115378781)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.ains(1114684745)]);
					logTable.Rows.Add(dataRow);
				}
			}
		}
		dataTable = null;
	}
}
