/*
 * Validates and posts the rows of an entry edit form. CheckRequiredRows and ConfirmMismatches
 * return 0 when their checks pass and 1 when they fail, after a message box. ConfirmMismatches
 * compares each grid row's expected count with the matching rows in previousRows or
 * allocationTable. The Post methods queue queries, deletes and calls on rateCalculator and
 * journalWriter through one RecordWriter3 passed by ref, and a positive result from a query run
 * ends the method early. PostAmountEntries and PostAdjustmentEntries share the entrySequence
 * counter for journal lines, and PostAdjustmentEntries adds to carriedAmount, which SaveAmounts
 * subtracts when it computes the four tier payouts, so it must run first for those payouts to
 * include it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class EntryEditForm5 : DevExpress.XtraEditors.XtraForm
{
	/// <summary>
	/// Returns 1, after a warning box, unless dataTable holds at least one row of each of the two
	/// row types compared below. A table with no rows returns 0 and shows no message.
	/// </summary>
	private int CheckRequiredRows()
	{
		string rowType = default(string);
		int result = 0;
		rowType = string.Empty;
		string primaryType = string.Empty;
		string secondaryType = string.Empty;
		if (dataTable.Rows.Count == 0)
		{
			return result;
		}
		// Only whether each type appears is recorded. A duplicate of a type changes nothing,
		// because the variable is just set again to the same text.
		foreach (object row in dataTable.Rows)
		{
			rowType = ValueConverter.ToText(((DataRow)row)[StringTable.ains(1114700248)]);
			if (rowType.Equals(StringTable.ains(1114640298)))
			{
				primaryType = rowType;
			}
			if (rowType.Equals(StringTable.ains(1114639730)))
			{
				secondaryType = rowType;
			}
		}
		// Both must match. A type that never appears leaves its variable empty and fails this
		// test.
		if (!primaryType.Equals(StringTable.ains(1114640298)) || !secondaryType.Equals(StringTable.ains(1114639730)))
		{
			MessageBox.Show(StringTable.ains(1115455069), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			result = 1;
		}
		return result;
	}
	/// <summary>
	/// Returns 0 when every checked row's expected count matches, or when the user answers Yes;
	/// otherwise it returns 1. Rows of the secondary type are counted against allocationTable, and
	/// rows of the primary type against previousRows. In both cases a row is checked only when the
	/// column tested below has the required value. A null dataTable returns 0 and shows nothing.
	/// </summary>
	private int ConfirmMismatches(bool askToContinue)
	{
		string message = default(string);
		decimal expected = default(decimal);
		string itemCode = string.Empty;
		message = string.Empty;
		string unit = string.Empty;
		int result;
		int actual = default(int);
		string rowType = default(string);
		decimal factor = default(decimal);
		int primaryMismatches = default(int);
		int secondaryMismatches = default(int);
		string lineNo = default(string);
		rowType = string.Empty;
		lineNo = string.Empty;
		factor = default(decimal);
		result = 0;
		actual = 0;
		expected = 0;
		primaryMismatches = 0;
		secondaryMismatches = 0;
		if (dataTable == null)
		{
			return 0;
		}
		// The message starts with a header and gets one entry for each mismatched row, holding the
		// item code and one more column. A footer follows, and a question is added when
		// askToContinue is set.
		message = StringTable.ains(1115371967);
		foreach (DataRow row in dataTable.Rows)
		{
			rowType = ValueConverter.ToText(row[StringTable.ains(1114700248)]);
			lineNo = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
			if (rowType.Equals(StringTable.ains(1114639730)))
			{
				expected = 0;
				// For this type the factor and expected value are computed before the column test,
				// so a row that fails the test is still converted but never counted.
				expected = ValueConverter.ToInt(row[StringTable.ains(1114698715)]);
				itemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
				unit = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
				factor = rateCalculator.GetQuantityInBaseUnits(itemCode, unit, decimal.One);
				// The quantity is scaled by the unit factor. Example: quantity 3 with factor 12
				// expects 36 linked rows, and quantity 2 with factor 2.5 expects 5.
				expected *= factor;
				if (ValueConverter.ToText(row[StringTable.ains(1114769599)]).Equals(StringTable.ains(1114675194)))
				{
					actual = CountMatchesInSecondary(lineNo);
					// expected is a decimal and actual an integer count. An expected value with a
					// fraction, such as 3 × 0.5 = 1.5, cannot equal any count, so such a row is
					// always listed.
					if (expected != actual)
					{
						message = message + StringTable.ains(1114928185) + itemCode + StringTable.ains(1114670877) + ValueConverter.ToText(row[StringTable.ains(1114645252)]) + StringTable.ains(1115375216);
						secondaryMismatches++;
					}
				}
			}
			else if (rowType.Equals(StringTable.ains(1114640298)))
			{
				expected = 0;
				if (ValueConverter.ToText(row[StringTable.ains(1114769599)]).Equals(StringTable.ains(1114675194)))
				{
					expected = ValueConverter.ToInt(row[StringTable.ains(1114698715)]);
					itemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
					unit = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
					actual = CountMatchesInPrimary(ValueConverter.ToText(row[StringTable.ains(1114679833)]));
					factor = rateCalculator.GetQuantityInBaseUnits(itemCode, unit, decimal.One);
					expected *= factor;
					if (expected != actual)
					{
						message = message + StringTable.ains(1114928185) + itemCode + StringTable.ains(1114670877) + ValueConverter.ToText(row[StringTable.ains(1114645252)]) + StringTable.ains(1115375216);
						primaryMismatches++;
					}
				}
			}
		}
		message += StringTable.ains(1115375209);
		if (askToContinue)
		{
			message += StringTable.ains(1115473080);
		}
		// Without the question, silentMode only hides the box and the result is still 1. With the
		// question, only a Yes answer turns mismatches into a result of 0.
		if (primaryMismatches > 0 || secondaryMismatches > 0)
		{
			if (!askToContinue)
			{
				if (!silentMode)
				{
					MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				result = 1;
			}
			else if (System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
		}
		return result;
	}
	/// <summary>
	/// Counts the previousRows rows whose line-number column equals lineNo as text. Each call scans
	/// the whole table, so ConfirmMismatches does one full scan for every row it checks.
	/// </summary>
	private int CountMatchesInPrimary(string lineNo)
	{
		int count = 0;
		foreach (object row in previousRows.Rows)
		{
			if (ValueConverter.ToText(((DataRow)row)[StringTable.ains(1114679833)]).Equals(lineNo))
			{
				count++;
			}
		}
		return count;
	}
	/// <summary>
	/// Performs the same scan as CountMatchesInPrimary, but over allocationTable.
	/// </summary>
	private int CountMatchesInSecondary(string lineNo)
	{
		int count = 0;
		foreach (object row in allocationTable.Rows)
		{
			if (ValueConverter.ToText(((DataRow)row)[StringTable.ains(1114679833)]).Equals(lineNo))
			{
				count++;
			}
		}
		return count;
	}
	/// <summary>
	/// Counts the previousRows rows whose reference column equals reference. PostPendingEntries
	/// reads the same column into sourceRef.
	/// </summary>
	private int CountRefsInPrimary(string reference)
	{
		int count = 0;
		foreach (object row in previousRows.Rows)
		{
			if (ValueConverter.ToText(((DataRow)row)[StringTable.ains(1115393228)]).Equals(reference))
			{
				count++;
			}
		}
		return count;
	}
	/// <summary>
	/// Performs the same reference count, but over allocationTable.
	/// </summary>
	private int CountRefsInSecondary(string reference)
	{
		int count = 0;
		foreach (object row in allocationTable.Rows)
		{
			if (ValueConverter.ToText(((DataRow)row)[StringTable.ains(1115393228)]).Equals(reference))
			{
				count++;
			}
		}
		return count;
	}
	/// <summary>
	/// Runs its query directly through dataAccessor rather than the writer, then passes each
	/// returned line to rateCalculator.urd along with the writer. A positive result from Query ends
	/// the method with nothing queued.
	/// </summary>
	private void PostLedgerLines(string reference, ref RecordWriter3 writer)
	{
		string lineId = string.Empty;
		dataAccessor.SetSql(StringTable.ains(1115386109));
		dataAccessor.AddParameter(StringTable.ains(1115458209), (object)reference);
		DataTable lines = null;
		if (dataAccessor.Query(StringTable.ains(1114678444), ref lines, true) > 0)
		{
			return;
		}
		foreach (DataRow line in lines.Rows)
		{
			lineId = ValueConverter.ToText(line[StringTable.ains(1115342924)]);
			string lineNo = ValueConverter.ToText(line[StringTable.ains(1114679833)]);
			// The first argument is the line id and the line number joined by a StringTable
			// separator. PostSourceLines builds the same key for ReverseLineEntry.
			rateCalculator.urd(lineId + StringTable.ains(1114678098) + lineNo, ValueConverter.ToText(line[StringTable.ains(1114679816)]), ValueConverter.ToText(line[StringTable.ains(1114663675)]), ref writer);
		}
	}
	/// <summary>
	/// For each grid row of the secondary type, queries the stored lines for code and that row's
	/// line number through the writer, then passes each line to ReverseLineEntry.
	/// </summary>
	private void PostSourceLines(string code, ref RecordWriter3 writer)
	{
		foreach (DataRow row in ((DataTable)itemGrid.DataSource).Rows)
		{
			if (ValueConverter.ToText(row[StringTable.ains(1114700248)]).Equals(StringTable.ains(1114639730)))
			{
				string query = string.Empty;
				string lineId = string.Empty;
				query = StringTable.ains(1115455075);
				DataTable lines = null;
				writer.Begin(RecordWriter3.BatchAction.Query);
				writer.SetSql(query);
				writer.SetValue(StringTable.ains(1115386032), (object)code);
				writer.SetValue(StringTable.ains(1115455180), (object)ValueConverter.ToText(row[StringTable.ains(1114679833)]));
				// This is a return, not a continue, so a positive result also skips every
				// remaining grid row.
				if (writer.Run(ref lines) > 0)
				{
					return;
				}
				foreach (DataRow line in lines.Rows)
				{
					lineId = ValueConverter.ToText(line[StringTable.ains(1115342924)]);
					string lineNo = ValueConverter.ToText(line[StringTable.ains(1114679833)]);
					rateCalculator.ReverseLineEntry(lineId + StringTable.ains(1114678098) + lineNo, ValueConverter.ToText(line[StringTable.ains(1114679816)]), ValueConverter.ToText(line[StringTable.ains(1114663675)]), ref writer);
				}
			}
		}
	}
	/// <summary>
	/// Queues the writes for the allocationTable rows. Nothing is queued when silentMode is on and
	/// rewriteMode is off.
	/// </summary>
	private void PostPendingEntries(ref RecordWriter3 writer)
	{
		string docNo = default(string);
		string lineId = default(string);
		string lineNo = default(string);
		string sourceRef = string.Empty;
		docNo = string.Empty;
		lineId = string.Empty;
		lineNo = string.Empty;
		sourceRef = string.Empty;
		if (silentMode && !rewriteMode)
		{
			return;
		}
		// In rewriteMode the existing record for each allocation line id is deleted first. The urd
		// calls queued later on the same writer therefore come after the delete.
		if (rewriteMode)
		{
			foreach (object row in allocationTable.Rows)
			{
				lineId = ValueConverter.ToText(((DataRow)row)[StringTable.ains(1115342924)]);
				writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1114959092));
				writer.AddWhere(StringTable.ains(1114958470), StringTable.ains(1114673589), (object)lineId, StringTable.ains(1114674021));
				writer.EndCommand();
			}
		}
		if (editMode == ValueConverter.EditMode.Edit)
		{
			// docNo holds accountCode only for the edit-mode calls below. The allocation loop
			// overwrites it with the trimmed reference text.
			docNo = accountCode;
			// Source lines and the urd call that takes the method value are written only when
			// AppSettings.DocumentPostingMode is zero.
			if ((int)AppSettings.DocumentPostingMode == 0)
			{
				PostSourceLines(docNo, ref writer);
			}
			foreach (DataRow row in ((DataTable)itemGrid.DataSource).Rows)
			{
				if (ValueConverter.ToText(row[StringTable.ains(1114700248)]).Equals(StringTable.ains(1114639730)))
				{
					rateCalculator.urm(docNo, ValueConverter.ToText(row[StringTable.ains(1114679833)]), documentName, StringTable.ains(1114675194), ref writer);
				}
			}
		}
		foreach (DataRow row in allocationTable.Rows)
		{
			docNo = ((Control)referenceEdit).Text.Trim();
			lineId = ValueConverter.ToText(row[StringTable.ains(1115342924)]);
			// Rows whose status column has the tested value get a lineNo made of docNo followed by
			// the row's line number, so docNo "R7" and line "3" give "R73". Other rows keep the
			// raw line number and also set sourceRef.
			if (ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
			{
				lineNo = docNo + ValueConverter.ToText(row[StringTable.ains(1114679833)]);
				if ((int)AppSettings.DocumentPostingMode == 0)
				{
					rateCalculator.urd(lineId, lineNo, docNo, dateEdit.DateTime, documentName, ((object)methodEdit.EditValue).ToString(), ValueConverter.ToText(row[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]), ref writer);
				}
				// sourceRef is assigned only in the else branch. Here it holds the value from the
				// last earlier row that took that branch, or empty if none did.
				rateCalculator.urd(lineId, ValueConverter.ToText(row[StringTable.ains(1114663675)]), lineNo, sourceRef, (string)null, docNo, documentName, StringTable.ains(1114674978), ref writer);
			}
			else
			{
				lineNo = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
				sourceRef = ValueConverter.ToText(row[StringTable.ains(1115393228)]);
				if ((int)AppSettings.DocumentPostingMode == 0)
				{
					rateCalculator.urd(lineId, lineNo, docNo, dateEdit.DateTime, documentName, ((object)methodEdit.EditValue).ToString(), ValueConverter.ToText(row[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]), ref writer);
				}
				rateCalculator.urd(lineId, ValueConverter.ToText(row[StringTable.ains(1114663675)]), lineNo, sourceRef, (string)null, docNo, documentName, StringTable.ains(1114674978), ref writer);
			}
		}
	}
	/// <summary>
	/// Queues the removal of stored lines that are no longer in previousRows, then queues urf calls
	/// for the previousRows rows.
	/// </summary>
	private void PostRevisedEntries(ref RecordWriter3 writer)
	{
		string docNo = default(string);
		string lineId = default(string);
		string lineNo;
		string query = default(string);
		lineNo = string.Empty;
		// The lookup uses the trimmed accountCode. The posting loop below switches docNo to the
		// trimmed reference text.
		docNo = accountCode.Trim();
		foreach (DataRow gridRow in ((DataTable)itemGrid.DataSource).Rows)
		{
			if (ValueConverter.ToText(gridRow[StringTable.ains(1114700248)]).Equals(StringTable.ains(1114640298)) && editMode == ValueConverter.EditMode.Edit)
			{
				query = StringTable.ains(1115455224);
				DataTable lines = null;
				writer.Begin(RecordWriter3.BatchAction.Query);
				writer.SetSql(query);
				writer.SetValue(StringTable.ains(1115346294), (object)docNo);
				writer.SetValue(StringTable.ains(1115455180), (object)ValueConverter.ToText(gridRow[StringTable.ains(1114679833)]));
				if (writer.Run(ref lines) > 0)
				{
					return;
				}
				foreach (DataRow line in lines.Rows)
				{
					lineId = ValueConverter.ToText(line[StringTable.ains(1115342924)]);
					// A stored line id that FindRowIndex cannot find in previousRows (-1) goes to
					// RemoveDroppedEntry. Ids that are still present are left for the loop below.
					if (ValueConverter.FindRowIndex(previousRows, StringTable.ains(1115342924), lineId) == -1)
					{
						rateCalculator.RemoveDroppedEntry(lineId, ValueConverter.ToText(line[StringTable.ains(1114663675)]), ValueConverter.ToText(line[StringTable.ains(1114679833)]), documentName, ref writer);
					}
				}
			}
		}
		// Setting every row's status column to the second tested value sends all rows through the
		// second branch below, where rewriteMode deletes their records first. This changes
		// previousRows itself, so later readers of the table see the new status.
		if (rewriteMode)
		{
			foreach (object row in previousRows.Rows)
			{
				((DataRow)row)[StringTable.ains(1114638846)] = (object)StringTable.ains(1115299487);
			}
		}
		foreach (DataRow row in previousRows.Rows)
		{
			docNo = ((Control)referenceEdit).Text.Trim();
			// Rows that have neither status value queue nothing.
			if (ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
			{
				lineNo = docNo + ValueConverter.ToText(row[StringTable.ains(1114679833)]);
				rateCalculator.urf(ValueConverter.ToText(row[StringTable.ains(1115342924)]), ValueConverter.ToText(row[StringTable.ains(1114663675)]), lineNo, docNo, documentName, System.Convert.ToString((object)methodEdit.EditValue), ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]), ref writer);
			}
			else if (ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1115299487)))
			{
				lineNo = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
				if (rewriteMode)
				{
					lineId = ValueConverter.ToText(row[StringTable.ains(1115342924)]);
					// Two deletes are queued before urf. The first is keyed by line id alone, and
					// the second by both line id and line number.
					writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1114959092));
					writer.AddWhere(StringTable.ains(1114958470), StringTable.ains(1114673589), (object)lineId, StringTable.ains(1114674021));
					writer.EndCommand();
					writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1115007464));
					writer.AddWhere(StringTable.ains(1114958470), StringTable.ains(1114673589), (object)lineId, StringTable.ains(1114745452));
					writer.AddWhere(StringTable.ains(1114644440), StringTable.ains(1114673589), (object)lineNo, StringTable.ains(1114674021));
					writer.EndCommand();
				}
				lineNo = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
				rateCalculator.urf(ValueConverter.ToText(row[StringTable.ains(1115342924)]), ValueConverter.ToText(row[StringTable.ains(1114663675)]), lineNo, docNo, documentName, System.Convert.ToString((object)methodEdit.EditValue), ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]), ref writer);
			}
		}
	}
	/// <summary>
	/// Queries the amount rows for the trimmed reference text and queues a debit and a credit
	/// journal line for each row with a positive rounded total. The out amount is zeroed first, so
	/// the early return after a failed query still yields 0. Otherwise amount is the rounded total
	/// of the last row read, positive or not, or 0 when there are no rows.
	/// </summary>
	private void PostAmountEntries(ref RecordWriter3 writer, string note, string kind, string entryType, DateTime entryDate, out decimal amount)
	{
		decimal total = default(decimal);
		string docNo = string.Empty;
		string debitAccount = default(string);
		string columnPart = default(string);
		decimal debitAmount = default(decimal);
		string query = string.Empty;
		total = default(decimal);
		debitAccount = string.Empty;
		string creditAccount = string.Empty;
		columnPart = string.Empty;
		string tablePart = string.Empty;
		amount = default(decimal);
		// Only this one kind sets columnPart and tablePart. Any other kind builds the query with
		// both left empty.
		if (kind.Equals(StringTable.ains(1114680627)))
		{
			columnPart = StringTable.ains(1115455149);
			tablePart = StringTable.ains(1114928560);
		}
		docNo = ((Control)referenceEdit).Text.Trim();
		query = StringTable.ains(1115455357) + columnPart + StringTable.ains(1115455432) + tablePart + StringTable.ains(1115454464) + columnPart;
		DataTable rows = null;
		writer.Begin(RecordWriter3.BatchAction.Query);
		writer.SetSql(query);
		writer.SetValue(StringTable.ains(1114679816), (object)docNo);
		if (writer.Run(ref rows) > 0)
		{
			return;
		}
		foreach (DataRow row in rows.Rows)
		{
			total = ValueConverter.ToDecimal(row[StringTable.ains(1114927170)]);
			debitAccount = ValueConverter.ToText(row[StringTable.ains(1114650956)]);
			creditAccount = ValueConverter.ToText(row[StringTable.ains(1114920287)]);
			// Each amount is rounded away from zero to AppSettings.MoneyRoundingDecimals decimals before posting,
			// so 2.345 at two places becomes 2.35 and a line is never skewed by banker's rounding.
			total = System.Math.Round(total, AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero);
			if (total > decimal.Zero)
			{
				debitAmount = total;
				decimal creditAmount = total;
				// With the tested pricing type and discount mode, only the debit is reduced. A
				// total of 100 with a discount of 15 posts 85 as debit and 100 as credit.
				if (((Control)pricingTypeCombo).Text.Equals(StringTable.ains(1115022791)))
				{
					decimal deduction = System.Convert.ToDecimal((object)discountAmountEdit.EditValue);
					if (AppSettings.PostingDiscountMode.Equals(StringTable.ains(1114680445)))
					{
						debitAmount -= deduction;
					}
				}
				if (AppSettings.UseRelatedPostingAccount && kind.Equals(StringTable.ains(1114680627)))
				{
					debitAccount = journalWriter.QueryRelatedString(((object)methodEdit.EditValue).ToString());
				}
				// entrySequence is a form field shared with PostAdjustmentEntries. Incrementing it
				// before each line gives the debit and credit consecutive numbers.
				entrySequence++;
				journalWriter.WriteDetailLinesA(debitAccount, debitAmount, StringTable.ains(1114675178), entrySequence, docNo, StringTable.ains(1114674994), entryDate, StringTable.ains(1114679482), note, System.Convert.ToString((object)descriptionEdit.EditValue), System.Convert.ToString((object)categoryCombo.EditValue), System.Convert.ToDecimal((object)unitPriceEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref writer);
				entrySequence++;
				journalWriter.WriteDetailLinesA(creditAccount, creditAmount, StringTable.ains(1114675130), entrySequence, docNo, StringTable.ains(1114674994), entryDate, StringTable.ains(1114679482), note, System.Convert.ToString((object)descriptionEdit.EditValue), System.Convert.ToString((object)categoryCombo.EditValue), System.Convert.ToDecimal((object)unitPriceEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref writer);
			}
		}
		amount = total;
	}
	/// <summary>
	/// Queries the rows for one of five kinds, chosen by kind, and queues journal lines, with the
	/// amount used depending on the kind as shown at each branch. A kind that matches none of the
	/// five leaves columnPart and tablePart empty.
	/// </summary>
	private void PostAdjustmentEntries(ref RecordWriter3 writer, string note, string kind, string entryType, DateTime entryDate, decimal baseAmount = 0m)
	{
		decimal amount = default(decimal);
		string columnPart = default(string);
		string docNo = string.Empty;
		string account = default(string);
		string tablePart = default(string);
		decimal computed = default(decimal);
		string query = string.Empty;
		amount = default(decimal);
		account = string.Empty;
		columnPart = string.Empty;
		tablePart = string.Empty;
		if (kind.Equals(StringTable.ains(1114689329)))
		{
			columnPart = StringTable.ains(1114928521);
			tablePart = StringTable.ains(1114928560);
		}
		else if (kind.Equals(StringTable.ains(1114680627)))
		{
			columnPart = StringTable.ains(1114928558);
			tablePart = StringTable.ains(1114928560);
		}
		else if (kind.Equals(StringTable.ains(1114927692)))
		{
			columnPart = StringTable.ains(1114927687);
			tablePart = StringTable.ains(1114927717);
		}
		else if (kind.Equals(StringTable.ains(1114927639)))
		{
			columnPart = StringTable.ains(1114927618);
			tablePart = StringTable.ains(1114927658);
		}
		else if (kind.Equals(StringTable.ains(1114927652)))
		{
			columnPart = StringTable.ains(1114927825);
			tablePart = StringTable.ains(1114927857);
		}
		docNo = ((Control)referenceEdit).Text.Trim();
		query = StringTable.ains(1115455357) + columnPart + StringTable.ains(1115454683) + tablePart + StringTable.ains(1115454721) + columnPart;
		computed = default(decimal);
		DataTable rows = null;
		writer.Begin(RecordWriter3.BatchAction.Query);
		writer.SetSql(query);
		writer.SetValue(StringTable.ains(1114679816), (object)docNo);
		if (writer.Run(ref rows) > 0)
		{
			return;
		}
		foreach (DataRow row in rows.Rows)
		{
			amount = ValueConverter.ToDecimal(row[StringTable.ains(1114927170)]);
			amount = System.Math.Round(amount, AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero);
			account = ValueConverter.ToText(row[StringTable.ains(1114927217)]);

			// For the first two kinds the posted figure comes from rateCalculator.ure rather than
			// from the row amount. A result of zero or less posts nothing.
			if (kind.Equals(StringTable.ains(1114689329)) || kind.Equals(StringTable.ains(1114680627)))
			{
				computed = rateCalculator.ure(docNo, ((Control)categoryCombo).Text, System.Convert.ToDecimal((object)unitPriceEdit.EditValue), account, kind, ref writer);
				if (computed > decimal.Zero)
				{
					if (AppSettings.UseRelatedPostingAccount && kind.Equals(StringTable.ains(1114680627)))
					{
						account = journalWriter.QueryRelatedString(((object)methodEdit.EditValue).ToString());
					}
					entrySequence++;
					journalWriter.WriteDetailLinesA(account, computed, entryType, entrySequence, docNo, StringTable.ains(1114674994), entryDate, StringTable.ains(1114679482), note, System.Convert.ToString((object)descriptionEdit.EditValue), System.Convert.ToString((object)categoryCombo.EditValue), System.Convert.ToDecimal((object)unitPriceEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref writer);
				}
				// carriedAmount grows by computed for the first kind even when computed is zero or
				// negative. SaveAmounts subtracts carriedAmount, so this method must run before
				// SaveAmounts.
				if (kind.Equals(StringTable.ains(1114689329)))
				{
					carriedAmount += computed;
				}
			}
			else if (kind.Equals(StringTable.ains(1114927692)))
			{
				// For this kind the row's rounded amount is replaced by baseAmount, which is not
				// rounded here. Example: baseAmount 1000 with the second pricing type, discount
				// 50, offset 20, and the matching scenarioText with deduction 30 gives 1000 + 50 −
				// 20 − 30 = 1000. This line is posted whatever its sign.
				amount = baseAmount;
				if (((Control)pricingTypeCombo).Text.Equals(StringTable.ains(1115022791)))
				{
					amount -= System.Convert.ToDecimal((object)offsetEdit.EditValue);
				}
				else
				{
					if (((Control)pricingTypeCombo).Text.Equals(StringTable.ains(1114841010)))
					{
						if (System.Convert.ToDecimal((object)discountAmountEdit.EditValue) > decimal.Zero)
						{
							amount += System.Convert.ToDecimal((object)discountAmountEdit.EditValue);
						}
						amount -= System.Convert.ToDecimal((object)offsetEdit.EditValue);
					}
				}
				if (scenarioText.Equals(StringTable.ains(1114679528)))
				{
					amount -= System.Convert.ToDecimal((object)deductionEdit.EditValue);
				}
				entrySequence++;
				journalWriter.WriteDetailLinesA(account, amount, entryType, entrySequence, docNo, StringTable.ains(1114674994), entryDate, StringTable.ains(1114679482), note, System.Convert.ToString((object)descriptionEdit.EditValue), System.Convert.ToString((object)categoryCombo.EditValue), System.Convert.ToDecimal((object)unitPriceEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref writer);
			}
			else if (amount > decimal.Zero)
			{
				// The remaining kinds post the rounded row amount only when it is positive.
				entrySequence++;
				journalWriter.WriteDetailLinesA(account, amount, entryType, entrySequence, docNo, StringTable.ains(1114674994), entryDate, StringTable.ains(1114679482), note, System.Convert.ToString((object)descriptionEdit.EditValue), System.Convert.ToString((object)categoryCombo.EditValue), System.Convert.ToDecimal((object)unitPriceEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref writer);
			}
		}
	}
	/// <summary>
	/// For each tier whose kind field is 5, sets the payout. With its percent flag at 1, the payout
	/// is the tier base as a percent of the base amount edit less carriedAmount, floored at zero;
	/// otherwise it is the base itself. Tiers of any other kind keep their current payout. All four
	/// payouts are then queued as a single update.
	/// </summary>
	private void SaveAmounts(ref RecordWriter3 writer)
	{
		if (tierOneKind == 5)
		{
			if (tierOnePercent == 1)
			{
				// Example: tierOneBase 10, base amount 500 and carriedAmount 100 give 10 / 100 ×
				// 400 = 40. With carriedAmount 600 the result is −10, which is set to 0.
				payoutTierOne = tierOneBase / new decimal(100) * (System.Convert.ToDecimal((object)baseAmountEdit.EditValue) - carriedAmount);
				if (payoutTierOne < decimal.Zero)
				{
					payoutTierOne = default(decimal);
				}
			}
			else
			{
				payoutTierOne = tierOneBase;
			}
		}
		if (tierTwoKind == 5)
		{
			if (tierTwoPercent == 1)
			{
				payoutTierTwo = tierTwoBase / new decimal(100) * (System.Convert.ToDecimal((object)baseAmountEdit.EditValue) - carriedAmount);
				if (payoutTierTwo < decimal.Zero)
				{
					payoutTierTwo = default(decimal);
				}
			}
			else
			{
				payoutTierTwo = tierTwoBase;
			}
		}
		if (tierThreeKind == 5)
		{
			if (tierThreePercent == 1)
			{
				payoutTierThree = tierThreeBase / new decimal(100) * (System.Convert.ToDecimal((object)baseAmountEdit.EditValue) - carriedAmount);
				if (payoutTierThree < decimal.Zero)
				{
					payoutTierThree = default(decimal);
				}
			}
			else
			{
				payoutTierThree = tierThreeBase;
			}
		}
		if (tierFourKind == 5)
		{
			if (tierFourPercent == 1)
			{
				payoutTierFour = tierFourBase / new decimal(100) * (System.Convert.ToDecimal((object)baseAmountEdit.EditValue) - carriedAmount);
				if (payoutTierFour < decimal.Zero)
				{
					payoutTierFour = default(decimal);
				}
			}
			else
			{
				payoutTierFour = tierFourBase;
			}
		}
		// The update matches on the trimmed reference text, the same docNo the Post methods use
		// for their queries.
		string docNo = ((Control)referenceEdit).Text.Trim();
		writer.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1115153126));
		writer.SetValue(StringTable.ains(1115418104), (object)payoutTierOne);
		writer.SetValue(StringTable.ains(1115418102), (object)payoutTierTwo);
		writer.SetValue(StringTable.ains(1115418084), (object)payoutTierThree);
		writer.SetValue(StringTable.ains(1115418002), (object)payoutTierFour);
		writer.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), (object)docNo, string.Empty);
		writer.EndCommand();
	}
}
