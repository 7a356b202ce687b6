/*
 * Loads a saved document by number into the form's controls and DataTables, and queues the
 * database commands that write it back. LoadHeader is the entry point for loading: it fills the
 * header controls, then calls LoadAllocations, LoadDetails, LoadGridRows and LoadSourceBalances,
 * switches the mode and locks fields when stored source balances are positive. For saving,
 * ValidateRowTotals compares each flagged item row's quantity times factor with its number of
 * allocation rows. WriteEntries, PostLedgerLines, PostStockDifferences and PostStockBalances all
 * build on one RecordWriter3 passed by reference, so their commands queue in call order. They
 * share the form fields itemTable, allocationTable, entries, postingSequence, reloadRequested and
 * skipPrompt.
 */
using DevExpress.Data.Filtering;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

public sealed partial class AccrualForm2 : XtraForm
{
	/// <summary>
	/// Returns 0 to let the caller go on and 1 to stop it. It compares, for each item row whose
	/// flag column matches a fixed value, quantity times factor with the number of allocation rows
	/// for its item code. A missing itemTable or no mismatches gives 0. With askToContinue false, a
	/// mismatch gives 1. With it true, the user's Yes turns the result back to 0 and No keeps 1.
	/// The message is assembled even when nothing mismatches, but it is shown only when
	/// mismatchCount is above zero.
	/// </summary>
	private int ValidateRowTotals(bool askToContinue)
	{
		string message;
		int result;
		int mismatchCount;
		string itemName = string.Empty;
		message = string.Empty;
		int allocatedCount;
		decimal factor;
		factor = 0m;
		result = 0;
		allocatedCount = 0;
		mismatchCount = 0;
		// Returns before any message is built, so a form without an item table never blocks the
		// caller.
		if (this.itemTable == null)
		{
			return 0;
		}
		message = StringTable.ains(1115371967);
		foreach (DataRow dataRow in this.itemTable.Rows)
		{
			if (ValueConverter.ToText(dataRow[StringTable.ains(1114769599)]).Equals(StringTable.ains(1114675194)))
			{
				int quantity = ValueConverter.ToInt(dataRow[StringTable.ains(1114698715)]);
				itemName = ValueConverter.ToText(dataRow[StringTable.ains(1114663675)]);
				ValueConverter.ToText(dataRow[StringTable.ains(1114663655)]);
				// CountAllocations rescans the whole allocationTable for every checked row, so the
				// cost grows with item rows times allocation rows.
				allocatedCount = this.CountAllocations(ValueConverter.ToText(dataRow[StringTable.ains(1114679833)]));
				factor = ValueConverter.ToDecimal(dataRow[StringTable.ains(1115372093)]);
				// Quantity 3 with factor 2 needs exactly 6 allocation rows, and 5 or 7 both count
				// as a mismatch; quantity 2 with factor 2.5 needs 5.
				if (quantity * factor != allocatedCount)
				{
					// Each mismatch appends one entry built from the item name and a second column
					// of the same row between fixed texts, so two failing rows add two entries in
					// row order.
					message = message + StringTable.ains(1114928185) + itemName + StringTable.ains(1114670877) + ValueConverter.ToText(dataRow[StringTable.ains(1114645252)]) + StringTable.ains(1115375216);
					mismatchCount++;
				}
			}
		}
		message += StringTable.ains(1115375209);
		if (askToContinue)
		{
			// The extra text is added only when a Yes/No answer will be asked for, which matches
			// the YesNo box shown below.
			message += StringTable.ains(1115473080);
		}
		if (mismatchCount > 0)
		{
			if (!askToContinue)
			{
				// When reloadRequested is set, the message box is suppressed but the result is still 1. The
				// caller is therefore blocked without any prompt.
				if (!this.reloadRequested)
				{
					MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				result = 1;
			}
			else if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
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
	/// Counts the allocationTable rows whose item code column, read as text, equals itemCode.
	/// string.Equals is an exact, case-sensitive ordinal comparison. An itemCode that appears in no
	/// row gives 0.
	/// </summary>
	private int CountAllocations(string itemCode)
	{
		int count = 0;
		foreach (object row in this.allocationTable.Rows)
		{
			if (ValueConverter.ToText(((DataRow)row)[StringTable.ains(1114679833)]).Equals(itemCode))
			{
				count++;
			}
		}
		return count;
	}

	/// <summary>
	/// Reads the stored lines for documentNo through the shared writer and passes each one,
	/// together with that same writer, to amountCalculator.ReverseLineEntry. WriteEntries calls it
	/// only in Edit mode under posting mode aony, before amountCalculator.uri.
	/// </summary>
	private void AddSourceLines(string documentNo, ref RecordWriter3 writer)
	{
		string sql = string.Empty;
		string lineCode = string.Empty;
		sql = StringTable.ains(1115378221);
		DataTable table = null;
		// Begin with Select, then SetSql, SetValue and Run, is the query sequence used throughout
		// this file. A positive result from Run returns before any row is read, so nothing is
		// queued.
		writer.Begin(RecordWriter3.BatchAction.Select);
		writer.SetSql(sql);
		writer.SetValue(StringTable.ains(1115378400), documentNo);
		if (writer.Run(ref table) > 0)
		{
			return;
		}
		{
			IEnumerator enumerator = table.Rows.GetEnumerator();
			while (enumerator.MoveNext())
			{
				DataRow dataRow = (DataRow)enumerator.Current;
				lineCode = ValueConverter.ToText(dataRow[StringTable.ains(1115342924)]);
				string itemCode = ValueConverter.ToText(dataRow[StringTable.ains(1114679833)]);
				// The first argument joins the line code and the item code with a fixed separator
				// between them. The other two arguments are the row's number and name columns.
				this.amountCalculator.ReverseLineEntry(lineCode + StringTable.ains(1114678098) + itemCode, ValueConverter.ToText(dataRow[StringTable.ains(1114679816)]), ValueConverter.ToText(dataRow[StringTable.ains(1114663675)]), ref writer);
			}
		}
	}

	/// <summary>
	/// Queues on the writer the commands that replace the document's allocation postings, in this
	/// order. First come the optional deletions per allocation line. Then, in Edit mode, the
	/// source-line handling and amountCalculator.uri run for the loaded number. Last come two
	/// amountCalculator.urd calls per allocation row. The per-row calls are made only in posting
	/// mode aony, so in any other mode only the deletions and the Edit-mode steps are queued.
	/// </summary>
	private void WriteEntries(ref RecordWriter3 writer)
	{
		// When reloadRequested is set without skipPrompt, nothing at all is written. Every other combination
		// continues.
		if (this.reloadRequested && !this.skipPrompt)
		{
			return;
		}
		string documentNo = string.Empty;
		string lineCode = string.Empty;
		string itemKey = string.Empty;
		string refKey = string.Empty;
		// When skipPrompt is set, each allocation's existing line is deleted before anything is
		// rewritten. The removal is queued ahead of the inserts in the same batch.
		if (this.skipPrompt)
		{
			foreach (DataRow dataRow in this.allocationTable.Rows)
			{
				lineCode = ValueConverter.ToText(dataRow[StringTable.ains(1115342924)]);
				// Queues one Delete command per allocation row, keyed by its line code, so
				// duplicate line codes queue duplicate deletes.
				writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1114959092));
				writer.AddWhere(StringTable.ains(1114958470), StringTable.ains(1114673589), lineCode, StringTable.ains(1114674021));
				writer.EndCommand();
			}
		}
		// Only in Edit mode are the source lines and the previous entries handled before the
		// allocation rows are replayed.
		if (this.editMode == ValueConverter.EditMode.Edit)
		{
			// documentNo here is the number the form was loaded with, not the text now in
			// docNoEdit. These Edit-mode calls therefore address the stored number even if the
			// user has typed a new one.
			documentNo = this.loadedDocumentNumber;
			if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.aony)
			{
				this.AddSourceLines(documentNo, ref writer);
			}
			// uri receives the loaded number, the company code and a fixed text, and it runs
			// whatever the posting mode is.
			this.amountCalculator.uri(documentNo, this.companyCode, StringTable.ains(1114675194), ref writer);
		}
		{
			IEnumerator enumerator = this.allocationTable.Rows.GetEnumerator();
			while (enumerator.MoveNext())
			{
				DataRow dataRow2 = (DataRow)enumerator.Current;
				// From here on, documentNo is re-read and trimmed from docNoEdit on each
				// iteration, so the per-row calls use the number currently shown.
				documentNo = this.docNoEdit.Text.Trim();
				lineCode = ValueConverter.ToText(dataRow2[StringTable.ains(1115342924)]);
				refKey = string.Empty;
				// Rows whose state column holds the compared marker build itemKey by putting the
				// document number before the item code, so document D1 and item 7 give D17. All
				// other rows use the bare item code and keep refKey empty.
				if (ValueConverter.ToText(dataRow2[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
				{
					itemKey = documentNo + ValueConverter.ToText(dataRow2[StringTable.ains(1114679833)]);
					// refKey is set only when the reference column is non-empty; a row with an
					// empty reference posts with none.
					if (!ValueConverter.ToText(dataRow2[StringTable.ains(1115393228)]).Equals(string.Empty))
					{
						refKey = documentNo + ValueConverter.ToText(dataRow2[StringTable.ains(1115393228)]);
					}
					if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.aony)
					{
						// Both branches make the same two urd calls and differ only in itemKey and
						// refKey. The amount comes from the row's amount column converted with
						// ToDecimal, and the work date and itemCountCombo value are read from the
						// form for each row.
						this.amountCalculator.urd(lineCode, itemKey, documentNo, this.workDateEdit.DateTime, this.companyCode, this.itemCountCombo.EditValue.ToString(), ValueConverter.ToText(dataRow2[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(dataRow2[StringTable.ains(1114663786)]), ref writer);
						this.amountCalculator.urd(lineCode, ValueConverter.ToText(dataRow2[StringTable.ains(1114663675)]), itemKey, refKey, null, documentNo, this.companyCode, StringTable.ains(1114674978), ref writer);
					}
				}
				else
				{
					itemKey = ValueConverter.ToText(dataRow2[StringTable.ains(1114679833)]);
					if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.aony)
					{
						this.amountCalculator.urd(lineCode, itemKey, documentNo, this.workDateEdit.DateTime, this.companyCode, this.itemCountCombo.EditValue.ToString(), ValueConverter.ToText(dataRow2[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(dataRow2[StringTable.ains(1114663786)]), ref writer);
						this.amountCalculator.urd(lineCode, ValueConverter.ToText(dataRow2[StringTable.ains(1114663675)]), itemKey, refKey, null, documentNo, this.companyCode, StringTable.ains(1114674978), ref writer);
					}
				}
			}
		}
	}

	/// <summary>
	/// Queries the amounts for the current document from the table and column that kind selects.
	/// Each positive amount is rounded and posted through ledgerPoster.WriteDetailLinesA on the
	/// shared writer, using the next postingSequence. description, reference and postingDate pass
	/// straight through, while the socketEdit, currencyCombo and amountEdit values are read from
	/// the form for every line.
	/// </summary>
	private void PostLedgerLines(ref RecordWriter3 writer, string description, string kind, string reference, DateTime postingDate)
	{
		string columnName;
		string tableName;
		decimal amount;
		string accountCode;
		string documentNo = string.Empty;
		string sql = string.Empty;
		amount = 0m;
		accountCode = string.Empty;
		columnName = string.Empty;
		tableName = string.Empty;
		// Six kind values choose the column and table. The first and last kinds pick the same
		// pair, and the last also replaces each row's account code below. A kind matching none of
		// them leaves both names empty when they are joined into the SQL.
		if (kind.Equals(StringTable.ains(1114689329)))
		{
			columnName = StringTable.ains(1114928521);
			tableName = StringTable.ains(1114928560);
		}
		else if (kind.Equals(StringTable.ains(1114680627)))
		{
			columnName = StringTable.ains(1114928558);
			tableName = StringTable.ains(1114928560);
		}
		else if (kind.Equals(StringTable.ains(1114927692)))
		{
			columnName = StringTable.ains(1114927687);
			tableName = StringTable.ains(1114927717);
		}
		else if (kind.Equals(StringTable.ains(1114927639)))
		{
			columnName = StringTable.ains(1114927618);
			tableName = StringTable.ains(1114927658);
		}
		else if (kind.Equals(StringTable.ains(1114927652)))
		{
			columnName = StringTable.ains(1114927825);
			tableName = StringTable.ains(1114927857);
		}
		else if (kind.Equals(StringTable.ains(1115371640)))
		{
			columnName = StringTable.ains(1114928521);
			tableName = StringTable.ains(1114928560);
		}
		documentNo = this.docNoEdit.Text.Trim();
		// The SQL text is joined from fixed pieces, the chosen column and table, and
		// MoneyRoundingDecimals. Posting modes aony and aonz use different leading pieces, and any
		// other mode leaves sql empty.
		if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.aony)
		{
			sql = StringTable.ains(1115375323) + columnName + StringTable.ains(1115375444) + AppSettings.MoneyRoundingDecimals.ToString() + StringTable.ains(1115375503) + tableName + StringTable.ains(1115374798) + columnName;
		}
		else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.aonz)
		{
			sql = StringTable.ains(1115477638) + columnName + StringTable.ains(1115477810) + AppSettings.MoneyRoundingDecimals.ToString() + StringTable.ains(1115375503) + tableName + StringTable.ains(1115374798) + columnName;
		}
		DataTable rows = null;
		writer.Begin(RecordWriter3.BatchAction.Select);
		writer.SetSql(sql);
		writer.SetValue(StringTable.ains(1114679816), documentNo);
		if (writer.Run(ref rows) > 0)
		{
			return;
		}
		{
			IEnumerator enumerator = rows.Rows.GetEnumerator();
			while (enumerator.MoveNext())
			{
				DataRow dataRow = (DataRow)enumerator.Current;
				amount = ValueConverter.ToDecimal(dataRow[StringTable.ains(1114927170)]);
				// Rounds away from zero at MoneyRoundingDecimals places. With 2 places, 12.345
				// becomes 12.35 and -12.345 becomes -12.35.
				amount = Math.Round(amount, AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero);
				accountCode = ValueConverter.ToText(dataRow[StringTable.ains(1114927217)]);
				if (kind.Equals(StringTable.ains(1115371640)))
				{
					// For the last kind, the queried account is ignored and every line posts to
					// the code resolved from the company's document type.
					accountCode = JournalWriter3.ResolveCodeName(DocumentTypes.GetCode(this.companyCode));
				}
				// Zero and negative amounts are skipped without posting or using a sequence
				// number. This test is made before the discount below is taken off.
				if (amount > 0m)
				{
					// The discount comes from its own column and is rounded the same way. It is
					// subtracted only when the discount mode setting and the action combo text
					// both match fixed values, so 100.00 with a 4.50 discount posts 95.50.
					decimal discount = Math.Round(ValueConverter.ToDecimal(dataRow[StringTable.ains(1114833634)]), AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero);
					if (AppSettings.PostingDiscountMode.Equals(StringTable.ains(1114680445)) && this.actionCombo.Text.Equals(StringTable.ains(1115022791)))
					{
						amount -= discount;
					}
					if (AppSettings.UseRelatedPostingAccount && kind.Equals(StringTable.ains(1114680627)))
					{
						// With UseRelatedPostingAccount on, the second kind replaces the account
						// with the one looked up from itemCountCombo's value.
						accountCode = this.ledgerPoster.QueryRelatedString(this.itemCountCombo.EditValue.ToString());
					}
					// postingSequence is a form field incremented before each write, so numbers
					// continue from earlier postings. Three positive rows after sequence 5 post as
					// 6, 7 and 8.
					this.postingSequence++;
					this.ledgerPoster.WriteDetailLinesA(accountCode, amount, reference, this.postingSequence, documentNo, StringTable.ains(1114674994), postingDate, StringTable.ains(1114679482), description, Convert.ToString(this.socketEdit.EditValue), Convert.ToString(this.currencyCombo.EditValue), Convert.ToDecimal(this.amountEdit.EditValue), JournalWriter3.SettingKeyOne, string.Empty, ref writer);
				}
			}
		}
	}

	/// <summary>
	/// Queues commands that bring the stored source amounts for documentNo in line with the entries
	/// table. Each change is reported through formatter.WriteEntryReport. Stored sources missing
	/// from entries are reported with a negated amount and deleted. Each entry row is then inserted
	/// or updated. It differs from PostStockBalances only in the final delete.
	/// </summary>
	private void PostStockDifferences(ref RecordWriter3 writer, string documentNo)
	{
		string sourceCode;
		string key;
		decimal amount;
		string documentKey = string.Empty;
		sourceCode = string.Empty;
		key = string.Empty;
		string sql = string.Empty;
		amount = 0m;
		documentKey = documentNo;
		sql = StringTable.ains(1115378333);
		DataTable table = null;
		writer.Begin(RecordWriter3.BatchAction.Select);
		writer.SetSql(sql);
		writer.SetValue(StringTable.ains(1115378521), documentKey);
		// A positive result from Run returns before any command is queued, so neither phase runs.
		if (writer.Run(ref table) > 0)
		{
			return;
		}
		{
			IEnumerator enumerator = table.Rows.GetEnumerator();
			while (enumerator.MoveNext())
			{
				DataRow dataRow = (DataRow)enumerator.Current;
				sourceCode = ValueConverter.ToText(dataRow[StringTable.ains(1115326819)]);
				amount = ValueConverter.ToDecimal(dataRow[StringTable.ains(1115378519)]);
				key = documentKey;
				// FindRowIndex returning -1 means the source code is not in entries. A stored 10
				// for a removed source is reported as -10, and its row is deleted by matching both
				// the document key and the source code.
				if (ValueConverter.FindRowIndex(this.entries, StringTable.ains(1115326819), sourceCode) == -1)
				{
					this.formatter.WriteEntryReport(sourceCode, this.codeText, amount * -1m, 0m, ref writer);
					writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1115378500));
					writer.AddWhere(StringTable.ains(1115378521), StringTable.ains(1114673589), key, StringTable.ains(1114745452));
					writer.AddWhere(StringTable.ains(1115326819), StringTable.ains(1114673589), sourceCode, string.Empty);
					writer.EndCommand();
				}
			}
		}
		{
			IEnumerator enumerator = this.entries.Rows.GetEnumerator();
			while (enumerator.MoveNext())
			{
				DataRow dataRow2 = (DataRow)enumerator.Current;
				sourceCode = ValueConverter.ToText(dataRow2[StringTable.ains(1115326819)]);
				amount = ValueConverter.ToDecimal(dataRow2[StringTable.ains(1115326738)]);
				key = documentKey;
				decimal existingAmount = 0m;
				// FindAllocatedAmount runs its own query through queryRunner, not the writer, once
				// per entry row. It returns false when the query fails or finds no row, and both
				// of those cases take the insert path.
				if (!this.FindAllocatedAmount(key, sourceCode, ref existingAmount))
				{
					this.formatter.WriteEntryReport(sourceCode, this.codeText, amount, 0m, ref writer);
					writer.Begin(RecordWriter3.BatchAction.Insert, StringTable.ains(1115378500));
					writer.SetValue(StringTable.ains(1115378521), key);
					writer.SetValue(StringTable.ains(1115326819), sourceCode);
					writer.SetValue(StringTable.ains(1115378519), amount);
					writer.EndCommand();
				}
				else
				{
					// Only the change is reported: stored 10 and new 15 report 5, while the stored
					// amount is overwritten with the full 15. An unchanged amount reports 0 and is
					// still updated.
					decimal difference = amount - existingAmount;
					this.formatter.WriteEntryReport(sourceCode, this.codeText, difference, 0m, ref writer);
					writer.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1115378500));
					writer.SetValue(StringTable.ains(1115378519), amount);
					writer.AddWhere(StringTable.ains(1115378521), StringTable.ains(1114673589), key, StringTable.ains(1114745452));
					writer.AddWhere(StringTable.ains(1115326819), StringTable.ains(1114673589), sourceCode, string.Empty);
					writer.EndCommand();
				}
			}
		}
		// The last Delete has a single condition, the amount column equal to 0, and no document
		// key.
		writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1115378500));
		writer.AddWhere(StringTable.ains(1115378519), StringTable.ains(1114673589), (object)0, string.Empty);
		writer.EndCommand();
	}

	/// <summary>
	/// Runs the same removal, insert and update steps and reports as PostStockDifferences. It
	/// leaves rows holding zero in place because it has no final delete.
	/// </summary>
	private void PostStockBalances(ref RecordWriter3 writer, string documentNo)
	{
		string sourceCode;
		string key;
		decimal amount;
		string documentKey = string.Empty;
		sourceCode = string.Empty;
		key = string.Empty;
		string sql = string.Empty;
		amount = 0m;
		documentKey = documentNo;
		sql = StringTable.ains(1115378333);
		DataTable table = null;
		writer.Begin(RecordWriter3.BatchAction.Select);
		writer.SetSql(sql);
		writer.SetValue(StringTable.ains(1115378521), documentKey);
		if (writer.Run(ref table) > 0)
		{
			return;
		}
		{
			IEnumerator enumerator = table.Rows.GetEnumerator();
			while (enumerator.MoveNext())
			{
				DataRow dataRow = (DataRow)enumerator.Current;
				sourceCode = ValueConverter.ToText(dataRow[StringTable.ains(1115326819)]);
				amount = ValueConverter.ToDecimal(dataRow[StringTable.ains(1115378519)]);
				key = documentKey;
				if (ValueConverter.FindRowIndex(this.entries, StringTable.ains(1115326819), sourceCode) == -1)
				{
					this.formatter.WriteEntryReport(sourceCode, this.codeText, amount * -1m, 0m, ref writer);
					writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1115378500));
					writer.AddWhere(StringTable.ains(1115378521), StringTable.ains(1114673589), key, StringTable.ains(1114745452));
					writer.AddWhere(StringTable.ains(1115326819), StringTable.ains(1114673589), sourceCode, string.Empty);
					writer.EndCommand();
				}
			}
		}
		{
			IEnumerator enumerator = this.entries.Rows.GetEnumerator();
			while (enumerator.MoveNext())
			{
				DataRow dataRow2 = (DataRow)enumerator.Current;
				sourceCode = ValueConverter.ToText(dataRow2[StringTable.ains(1115326819)]);
				amount = ValueConverter.ToDecimal(dataRow2[StringTable.ains(1115326738)]);
				key = documentKey;
				decimal existingAmount = 0m;
				if (!this.FindAllocatedAmount(key, sourceCode, ref existingAmount))
				{
					this.formatter.WriteEntryReport(sourceCode, this.codeText, amount, 0m, ref writer);
					writer.Begin(RecordWriter3.BatchAction.Insert, StringTable.ains(1115378500));
					writer.SetValue(StringTable.ains(1115378521), key);
					writer.SetValue(StringTable.ains(1115326819), sourceCode);
					writer.SetValue(StringTable.ains(1115378519), amount);
					writer.EndCommand();
				}
				else
				{
					decimal difference = amount - existingAmount;
					this.formatter.WriteEntryReport(sourceCode, this.codeText, difference, 0m, ref writer);
					writer.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1115378500));
					writer.SetValue(StringTable.ains(1115378519), amount);
					writer.AddWhere(StringTable.ains(1115378521), StringTable.ains(1114673589), key, StringTable.ains(1114745452));
					writer.AddWhere(StringTable.ains(1115326819), StringTable.ains(1114673589), sourceCode, string.Empty);
					writer.EndCommand();
				}
			}
		}
	}

	/// <summary>
	/// Looks up the stored amount for documentNo and sourceCode through queryRunner. It returns
	/// true with amount set when a row exists. It returns false with amount untouched when the
	/// query reports a positive result, gives no table or finds no rows. Only the first row is read
	/// when several match.
	/// </summary>
	private bool FindAllocatedAmount(string documentNo, string sourceCode, ref decimal amount)
	{
		bool result = false;
		this.queryRunner.SetSql(StringTable.ains(1115378536));
		this.queryRunner.AddParameter(StringTable.ains(1115378653), documentNo);
		this.queryRunner.AddParameter(StringTable.ains(1115378636), sourceCode);
		DataTable table = null;
		if (this.queryRunner.Query(StringTable.ains(1114678444), ref table, true) > 0)
		{
			return result;
		}
		if (table == null)
		{
			return result;
		}
		if (table.Rows.Count > 0)
		{
			result = true;
			amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115378519)]);
		}
		return result;
	}

	/// <summary>
	/// Works like FindAllocatedAmount with a different query text. The parameters, the result
	/// column and the return rules are the same.
	/// </summary>
	private bool FindReservedAmount(string documentNo, string sourceCode, ref decimal amount)
	{
		bool result = false;
		this.queryRunner.SetSql(StringTable.ains(1115477020));
		this.queryRunner.AddParameter(StringTable.ains(1115378653), documentNo);
		this.queryRunner.AddParameter(StringTable.ains(1115378636), sourceCode);
		DataTable table = null;
		if (this.queryRunner.Query(StringTable.ains(1114678444), ref table, true) > 0)
		{
			return result;
		}
		if (table == null)
		{
			return result;
		}
		if (table.Rows.Count > 0)
		{
			result = true;
			amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115378519)]);
		}
		return result;
	}

	/// <summary>
	/// Adds the current amount column across all entries rows, so it reflects any edits made to
	/// those rows since loading. An empty table gives 0.
	/// </summary>
	private decimal SumSourceAmounts()
	{
		decimal result;
		result = 0m;
		{
			IEnumerator enumerator = this.entries.Rows.GetEnumerator();
			while (enumerator.MoveNext())
			{
				DataRow dataRow = (DataRow)enumerator.Current;
				result += ValueConverter.ToDecimal(dataRow[StringTable.ains(1115326738)]);
			}
		}
		return result;
	}

	/// <summary>
	/// Loads one saved document into the form. The header controls and fields come from the first
	/// row of the query. Then the four child loads run, the mode switches to Modified, and fields
	/// lock when stored source balances are positive. A failed header query returns before anything
	/// is touched, including the history entry. When no header row exists, the controls keep their
	/// values, but the isChanged check at the end still runs.
	/// </summary>
	private void LoadHeader(string documentNo)
	{
		this.queryRunner.SetSql(StringTable.ains(1115374758));
		this.queryRunner.AddParameter(StringTable.ains(1114698231), documentNo);
		DataTable table = null;
		if (this.queryRunner.Query(StringTable.ains(1114678444), ref table, true) > 0)
		{
			return;
		}
		if (!this.isInitialized)
		{
			// History is saved only while isInitialized is false, and before the result rows are
			// checked, so a number with no header row still gets an entry.
			this.dataService.SaveHistory(documentNo, this.auditUser, true, ValueConverter.GetMachineName(), PermissionChecker.ChildSettings);
		}
		if (table != null && table.Rows.Count > 0)
		{
			this.docNoEdit.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114679816)]);
			this.socketEdit.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114698511)]);
			this.workDateEdit.EditValue = ValueConverter.FromDbNull(table.Rows[0][StringTable.ains(1114686090)]);
			this.branchLookup.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114698741)]);
			this.initialCountText = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115361941)]);
			// The same column fills both initialCountText and the combo, so the two start out equal.
			this.itemCountCombo.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115361941)]);
			this.currencyCombo.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114681173)]);
			this.amountEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1114698528)]);
			this.referenceEdit.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114686122)]);
			this.grossTotalEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1114645807)]);
			this.amountBox.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115417659)]);
			this.discountAmountEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1114760759)]);
			this.recordDate2Edit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115372470)]);
			this.recordDate1Edit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115372422)]);
			this.actionCombo.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114887335)]);
			// lastError takes the lower-cased boolean text, "true" or "false", when one column
			// holds a boolean. Otherwise it takes the plain text of a second column.
			if (ValueConverter.ToNullableBool(table.Rows[0][StringTable.ains(1115417916)]).HasValue)
			{
				string value = ValueConverter.ToBool(table.Rows[0][StringTable.ains(1115417916)]).ToString();
				this.lastError = value.ToLower();
			}
			else
			{
				this.lastError = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115417890)]);
			}
			this.accountCode1 = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115473676)]);
			this.accountCode2 = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115372455)]);
			this.accountCode3 = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115386620)]);
			this.accountCode4 = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115461971)]);
			this.accountCode5 = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115473727)]);
			this.accountCode6 = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114914816)]);
			this.creditEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115418057)]);
			this.reopenDateEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115473697)]);
			this.cardDateEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1114914940)]);
			this.selectedAccount = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114773093)]);
			// balanceBox and creditLimit are both filled from the same column.
			this.balanceBox.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115149258)]);
			this.creditLimit = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115149258)]);
			this.codeNameBox.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115378684)]);
			this.savedWorkDate = this.workDateEdit.DateTime;
			// The loaded number is the baseline the next save and delete compare against.
			this.savedDocumentNumber = documentNo;
			// WriteEntries uses loadedDocumentNumber for its Edit-mode steps, while its per-row
			// steps read docNoEdit.
			this.loadedDocumentNumber = documentNo;
			this.currentBranch = this.branchLookup.EditValue.ToString();
			// LoadAllocations must run before LoadDetails and LoadGridRows. LoadSourceBalances
			// sets sourceBalanceTotal, which the lock check below reads.
			this.LoadAllocations(documentNo);
			this.LoadDetails(documentNo);
			this.LoadGridRows(documentNo);
			this.LoadSourceBalances(documentNo);
			// The mode switches to Modified only after all four loads. ApplyModeState and
			// OnSelectionChanged then refresh the controls, and the balance lock below is applied
			// after them.
			this.editMode = ValueConverter.EditMode.Modified;
			this.ApplyModeState();
			this.OnSelectionChanged(null, null);
			// A positive total in sourceBalanceTotal locks the save button and the key header fields.
			if (this.sourceBalanceTotal > 0m)
			{
				this.saveButton.Enabled = false;
				this.itemCountCombo.Enabled = false;
				this.branchLookup.Properties.ReadOnly = true;
				this.amountEdit.Properties.ReadOnly = true;
				this.currencyCombo.Properties.ReadOnly = true;
			}
			this.UpdateAmountEnabled();
		}
		// LoadGridRows clears isChanged. After a full load, this message therefore appears only if
		// a later step set the flag again, or when no header row was found and the flag was
		// already set.
		if (this.isChanged && !this.reloadRequested)
		{
			MessageBox.Show(StringTable.ains(1115477186), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			this.ReturnToEditMode();
		}
	}

	/// <summary>
	/// Reads amount, unit and ratio for code from the first row of one query. LoadDefaults reads
	/// the same three columns with a different query text.
	/// </summary>
	private void LoadSettings(string code, ref decimal amount, ref string unit, ref decimal ratio)
	{
		this.queryRunner.SetSql(StringTable.ains(1115378669));
		this.queryRunner.AddParameter(StringTable.ains(1115344292), code);
		DataTable table = null;
		if (this.queryRunner.Query(StringTable.ains(1114678444), ref table, true) > 0 || table.Rows.Count == 0)
		{
			return;
		}
		// A failed query or an empty result leaves the ref values unchanged.
		DataRow dataRow = table.Rows[0];
		amount = ValueConverter.ToDecimal(dataRow[StringTable.ains(1114679962)]);
		unit = ValueConverter.ToText(dataRow[StringTable.ains(1114663403)]);
		ratio = ValueConverter.ToDecimal(dataRow[StringTable.ains(1114666594)]);
	}

	/// <summary>
	/// Fills amount, unit and ratio from the first row of its own query. A positive query result or
	/// no rows leave all three ref values unchanged.
	/// </summary>
	private void LoadDefaults(string code, ref decimal amount, ref string unit, ref decimal ratio)
	{
		this.queryRunner.SetSql(StringTable.ains(1115477372));
		this.queryRunner.AddParameter(StringTable.ains(1115344292), code);
		DataTable table = null;
		if (this.queryRunner.Query(StringTable.ains(1114678444), ref table, true) > 0 || table.Rows.Count == 0)
		{
			return;
		}
		DataRow dataRow = table.Rows[0];
		amount = ValueConverter.ToDecimal(dataRow[StringTable.ains(1114679962)]);
		unit = ValueConverter.ToText(dataRow[StringTable.ains(1114663403)]);
		ratio = ValueConverter.ToDecimal(dataRow[StringTable.ains(1114666594)]);
	}

	/// <summary>
	/// Rebuilds itemTable from the document's stored lines, binds it to itemGrid and recalculates
	/// totals. isChanged is cleared first, even if the query then fails and the method returns with
	/// the previous table still bound.
	/// </summary>
	private void LoadGridRows(string documentNo)
	{
		this.isChanged = false;
		this.queryRunner.SetSql(StringTable.ains(1115477500));
		this.queryRunner.AddParameter(StringTable.ains(1114698231), documentNo);
		DataTable table = null;
		if (this.queryRunner.Query(StringTable.ains(1114678444), ref table, true) > 0)
		{
			return;
		}
		this.BuildItemTable();
		if (table != null)
		{
			for (int i = 0; i < table.Rows.Count; i++)
			{
				DataRow dataRow = this.itemTable.NewRow();
				// lineNumber is converted from what ValueConverter.DigitsOnly returns for the item
				// code. itemCount only rises to the largest such number and is never lowered here:
				// rows giving 2, 9 and 4 raise an itemCount of 5 to 9.
				int lineNumber = Convert.ToInt32(ValueConverter.DigitsOnly(ValueConverter.ToText(table.Rows[i][StringTable.ains(1114679833)])));
				dataRow[StringTable.ains(1114679833)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114679833)]);
				// The row state flag depends on skipPrompt, so rows loaded when skipPrompt is set are marked
				// differently from ordinary ones.
				if (!this.skipPrompt)
				{
					dataRow[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
				}
				else
				{
					dataRow[StringTable.ains(1114638846)] = StringTable.ains(1115302977);
				}
				dataRow[StringTable.ains(1114769599)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114769599)]);
				dataRow[StringTable.ains(1114682231)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114682231)]);
				dataRow[StringTable.ains(1114698683)] = ValueConverter.ToInt(table.Rows[i][StringTable.ains(1114698683)]);
				dataRow[StringTable.ains(1114663675)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114663675)]);
				dataRow[StringTable.ains(1114645252)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114645252)]);
				dataRow[StringTable.ains(1114698715)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1114698715)]);
				dataRow[StringTable.ains(1115372148)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1115372148)]);
				dataRow[StringTable.ains(1114663655)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114663655)]);
				dataRow[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1114663786)]);
				dataRow[StringTable.ains(1114760780)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1114760780)]);
				dataRow[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1114637804)]);
				dataRow[StringTable.ains(1114760759)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1114760759)]);
				dataRow[StringTable.ains(1115372050)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1115372050)]);
				dataRow[StringTable.ains(1115346733)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1115346733)]);
				dataRow[StringTable.ains(1115415788)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1115415788)]);
				dataRow[StringTable.ains(1114663320)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114663320)]);
				dataRow[StringTable.ains(1114676363)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114676363)]);
				// This column is computed rather than read: CalculateRateAmount combines two
				// stored amount columns with the text of a third column.
				dataRow[StringTable.ains(1114833634)] = this.amountCalculator.CalculateRateAmount(ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1114637804)]), ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1114760759)]), ValueConverter.ToText(table.Rows[i][StringTable.ains(1114773093)]));
				dataRow[StringTable.ains(1115303027)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1115303027)]);
				// These three columns start at 0, empty and 0 instead of taking stored data.
				dataRow[StringTable.ains(1115379690)] = 0m;
				dataRow[StringTable.ains(1115379611)] = string.Empty;
				dataRow[StringTable.ains(1115379596)] = 0m;
				// One stored column fills two item columns, so each such pair starts equal. The
				// same holds below for another amount column and for the column that also feeds
				// CalculateRateAmount.
				dataRow[StringTable.ains(1115302968)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1115302968)]);
				dataRow[StringTable.ains(1115302952)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1115302968)]);
				dataRow[StringTable.ains(1115372093)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1115372093)]);
				dataRow[StringTable.ains(1114887458)] = ValueConverter.FromDbNull(table.Rows[i][StringTable.ains(1114887458)]);
				dataRow[StringTable.ains(1114771203)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114771203)]);
				dataRow[StringTable.ains(1114887174)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114773093)]);
				dataRow[StringTable.ains(1115372079)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1114760759)]);
				this.itemTable.Rows.Add(dataRow);
				if (lineNumber > this.itemCount)
				{
					this.itemCount = lineNumber;
				}
			}
		}
		// Binding happens even when the query returned no table, which leaves the rebuilt, empty
		// itemTable on the grid.
		this.itemGrid.DataSource = this.itemTable;
		this.isGridLoaded = true;
		this.RecalculateTotals();
		table = null;
	}

	/// <summary>
	/// Rebuilds allocationTable from the document's stored allocation rows, which ValidateRowTotals
	/// and WriteEntries iterate. The amount column is stored as text here, and WriteEntries
	/// converts it back with ToDecimal.
	/// </summary>
	private void LoadAllocations(string documentNo)
	{
		this.queryRunner.SetSql(StringTable.ains(1115377787));
		this.queryRunner.AddParameter(StringTable.ains(1114698231), documentNo);
		DataTable table = null;
		if (this.queryRunner.Query(StringTable.ains(1114678444), ref table, true) > 0)
		{
			return;
		}
		this.BuildSummaryTable();
		if (table != null)
		{
			for (int i = 0; i < table.Rows.Count; i++)
			{
				DataRow dataRow = this.allocationTable.NewRow();
				dataRow[StringTable.ains(1114679833)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114679833)]);
				dataRow[StringTable.ains(1115346733)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1115346733)]);
				dataRow[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
				dataRow[StringTable.ains(1114663675)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114663675)]);
				dataRow[StringTable.ains(1115342924)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1115342924)]);
				dataRow[StringTable.ains(1115378765)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1115378765)]);
				dataRow[StringTable.ains(1114663786)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114663786)]);
				this.allocationTable.Rows.Add(dataRow);
			}
		}
		table = null;
	}

	/// <summary>
	/// Rebuilds detailTable from a query keyed on itemCountCombo's text, which LoadHeader sets
	/// before calling this method. Three source columns land under different column names in the
	/// table.
	/// </summary>
	private void LoadDetails(string documentNo)
	{
		this.queryRunner.SetSql(StringTable.ains(1115377699));
		this.queryRunner.AddParameter(StringTable.ains(1114958484), this.itemCountCombo.Text);
		DataTable table = null;
		if (this.queryRunner.Query(StringTable.ains(1114678444), ref table, true) > 0)
		{
			return;
		}
		this.BuildDetailTable();
		if (table != null)
		{
			for (int i = 0; i < table.Rows.Count; i++)
			{
				DataRow dataRow = this.detailTable.NewRow();
				dataRow[StringTable.ains(1114679833)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114679833)]);
				dataRow[StringTable.ains(1115379644)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114958503)]);
				dataRow[StringTable.ains(1115379630)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114687429)]);
				dataRow[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
				dataRow[StringTable.ains(1114663675)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114663675)]);
				dataRow[StringTable.ains(1115342924)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1115342924)]);
				dataRow[StringTable.ains(1114663786)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114663786)]);
				dataRow[StringTable.ains(1115378781)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114684745)]);
				this.detailTable.Rows.Add(dataRow);
			}
		}
		table = null;
	}

	/// <summary>
	/// Rebuilds entries from the stored source amounts of documentNo. PostStockDifferences,
	/// PostStockBalances and SumSourceAmounts read entries, and LoadHeader reads the resulting
	/// sourceBalanceTotal to decide the lock.
	/// </summary>
	private void LoadSourceBalances(string documentNo)
	{
		this.queryRunner.SetSql(StringTable.ains(1115377813));
		this.queryRunner.AddParameter(StringTable.ains(1115378653), documentNo);
		DataTable table = null;
		if (this.queryRunner.Query(StringTable.ains(1114678444), ref table, true) > 0)
		{
			return;
		}
		this.BuildTaxTable();
		// sourceBalanceTotal is reset only after a successful query. If the query fails, the previous total
		// remains and can still lock the form.
		this.sourceBalanceTotal = 0m;
		{
			IEnumerator enumerator = table.Rows.GetEnumerator();
			while (enumerator.MoveNext())
			{
				DataRow dataRow = (DataRow)enumerator.Current;
				DataRow dataRow2 = this.entries.NewRow();
				dataRow2[StringTable.ains(1115326819)] = ValueConverter.ToText(dataRow[StringTable.ains(1115326819)]);
				// The current and original amounts start equal. sourceBalanceTotal totals the loaded amounts,
				// for example 10 and 15 give 25.
				dataRow2[StringTable.ains(1115326738)] = ValueConverter.ToDecimal(dataRow[StringTable.ains(1115378519)]);
				dataRow2[StringTable.ains(1115326724)] = ValueConverter.ToDecimal(dataRow[StringTable.ains(1115378519)]);
				this.sourceBalanceTotal += ValueConverter.ToDecimal(dataRow[StringTable.ains(1115378519)]);
				this.entries.Rows.Add(dataRow2);
			}
		}
	}
}
