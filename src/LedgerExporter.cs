/*
 * Copies records from a source store, opened from a file path, into target tables one source table
 * at a time, and posts stock quantities and journal lines for the documents it copies. The
 * constructor opens and connects the source FilterState. Each Export method reads one source table
 * through it, checks by key whether a matching row already exists (through ScriptRunner or through
 * a lookup query on the caller's RecordWriter3), and then starts an insert or an update on
 * ScriptRunner before WriteRow passes the row to the writer. Stock postings go through
 * PriceCalculator3 and ledger lines through JournalWriter3. Line numbers, locked-document counters
 * and entry numbers are passed by ref, so numbering carries on from one call to the next.
 * Duplicate-document messages are collected in memory and reach a file only when WriteLogFile is
 * called after InitLog has run.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

/// <summary>
/// Holds one source store and the helpers built over the target connection for the whole export
/// run. Most methods take the caller's RecordWriter3 by ref, so every lookup, delete and row write
/// they issue goes through that one writer. Most return a status string, which is the target table
/// name followed by a fixed suffix.
/// </summary>
internal sealed class LedgerExporter
{
	/// <summary>
	/// Target connection, passed to both QueryRunner and ScriptRunner in the constructor, so the
	/// two helpers share it.
	/// </summary>
	private DatabaseConnection _connection;
	/// <summary>
	/// Set to the FilterState passed to the constructor. HasOpenBalance runs its SQL through it,
	/// and ScriptRunner is built over it.
	/// </summary>
	private FilterState _target = new FilterState();
	/// <summary>
	/// Starts insert or update commands for each row (BeginInsert or BeginUpdate, then SetValues,
	/// then WriteRow). It also answers the existence, count, lock-status, item-group and quantity
	/// lookups that decide which of the two is used.
	/// </summary>
	private ScriptRunner _scripts;
	/// <summary>
	/// Runs lookups and the period procedure on the target connection. Each AddParameter call
	/// applies to the command set just before it, so SetCommand must come first.
	/// </summary>
	private QueryRunner _queries;
	/// <summary>
	/// Source store that every export reads from. It is opened from the constructor's path and also
	/// runs the parameterised commands used in PostLedgerRows, PostAdjustedRows, PostDocument,
	/// ExportInventoryMoves and ExportBudgetLines.
	/// </summary>
	private FilterState _source = new FilterState();
	/// <summary>
	/// Posts stock and line entries and computes unit factors, discounts, line amounts and tax
	/// amounts. It is created with ConfigValues.Session when the exporter is constructed.
	/// </summary>
	private PriceCalculator3 _pricing = new PriceCalculator3(ConfigValues.Session);
	/// <summary>
	/// In-memory log buffer. It stays empty until ExportRelatedRecords meets its first duplicate;
	/// at that point InitLog adds the header lines, and the messages follow them.
	/// </summary>
	private System.Collections.ArrayList _logLines;
	/// <summary>
	/// _connection and _target are assigned before the helpers are built, because QueryRunner and
	/// ScriptRunner take them as arguments. The source is opened with the given path before Connect
	/// is called on it.
	/// </summary>
	public LedgerExporter(DatabaseConnection connection, FilterState target, string sourcePath)
	{
		_target = target;
		_connection = connection;
		_queries = new QueryRunner(_connection);
		_scripts = new ScriptRunner(_target, _connection);
		this._source.Open(sourcePath);
		this._source.Connect();
		this._logLines = new System.Collections.ArrayList();
		_logLines.Clear();
	}
	/// <summary>
	/// Returns true only when the balance read from the query result is above zero. A non-zero
	/// Execute result returns false straight away. When several rows come back, each one overwrites
	/// the balance, so only the last row counts: rows holding 5 and then -2 leave -2, and the
	/// answer is false. With no rows the balance stays 0 and the answer is false.
	/// </summary>
	public bool HasOpenBalance(string tableName, string columnName, string keyValue)
	{
		bool hasBalance = false;
		string sql;
		System.Data.DataTable result;
		decimal balance;
		var error = string.Empty;
		// tableName and columnName are concatenated into the SQL text, with columnName appearing
		// three times, so both must be valid names in the target. Only keyValue is bound as a
		// parameter.
		sql = StringTable.Get(1114748493) + columnName + StringTable.Get(1115396006) + tableName + StringTable.Get(1114674174) + columnName + StringTable.Get(1114748441) + columnName;
		result = null;
		this._target.SetCommand(sql);
		this._target.AddParameter(StringTable.Get(1114678356), (object)keyValue);
		// Execute reports failure as any non-zero return. result is read only after a zero return.
		if (this._target.Execute(out result, out error) != 0)
		{
			return hasBalance;
		}
		balance = 0;
		foreach (object row in result.Rows)
		{
			balance = ValueConverter.ToDecimal(((System.Data.DataRow)row)[StringTable.Get(1114679962)]);
		}
		if (balance > 0)
		{
			hasBalance = true;
		}
		return hasBalance;
	}
	/// <summary>
	/// Reads columnName from a fixed source settings table and returns the last row's value, or an
	/// empty string when the table has no rows. For two particular column names, the value is then
	/// looked up through _queries. message gets one text when the lookup leaves the table null,
	/// another when the table has no rows, and stays empty otherwise. The value is returned in
	/// every case, so callers must check message themselves.
	/// </summary>
	public string ReadAccountValue(string columnName, out string message)
	{
		string value = string.Empty;
		message = string.Empty;
		System.Data.DataTable accounts;
		// GetTable is called before the try, so a failure here reaches the caller as it is and
		// does not pass through the rewrap below.
		System.Data.DataTable settings = this._source.GetTable(StringTable.Get(1115412260));
		try
		{
			foreach (object row in settings.Rows)
			{
				value = ValueConverter.ToText(((System.Data.DataRow)row)[columnName]);
			}
			// Only these two column names trigger the lookup. Any other column returns its value
			// with an empty message.
			if (columnName.Equals(StringTable.Get(1115077813)) || columnName.Equals(StringTable.Get(1115140411)))
			{
				accounts = null;
				this._queries.SetCommand(StringTable.Get(1115412470));
				this._queries.AddParameter(StringTable.Get(1115412392), (object)value);
				// Fill receives accounts by ref. If accounts is still null afterwards, no table
				// came back, which is a different message from an empty table.
				this._queries.Fill(StringTable.Get(1114678444), ref accounts, true);
				if (accounts == null)
				{
					message = StringTable.Get(1115412387);
				}
				else if (accounts.Rows.Count == 0)
				{
					message = StringTable.Get(1115411550);
				}
			}
		}
		catch (System.Exception ex)
		{
			// The exception is replaced by a plain Exception that keeps only the message text, so
			// callers never see the original exception type.
			throw new System.Exception(ex.Message);
		}
		return value;
	}
	/// <summary>
	/// Stays empty until InitLog runs. WriteLogFile does nothing while it is empty.
	/// </summary>
	string _logFolder = string.Empty;
	/// <summary>
	/// Full file path, built by InitLog from the folder, a fixed prefix, a timestamp and a fixed
	/// ending.
	/// </summary>
	string _logFile = string.Empty;
	/// <summary>
	/// Builds the log folder under the user's local application data, with AppInfo.ProductFolder
	/// placed between two fixed fragments. It then builds a file name stamped with the current time
	/// and appends the header lines to the buffer. ExportRelatedRecords calls it only while the
	/// buffer is empty, so it runs once per buffer.
	/// </summary>
	void InitLog()
	{
		this._logFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + StringTable.Get(1114759724) + AppInfo.ProductFolder + StringTable.Get(1114759889);
		// The timestamp gives each run its own file name, so the existence check in WriteLogFile
		// does not normally find a file.
		this._logFile = this._logFolder + StringTable.Get(1115411523) + System.DateTime.Now.ToString(StringTable.Get(1114662144)) + StringTable.Get(1114662184);
		this.AddLogHeader();
	}
	/// <summary>
	/// Appends five lines in a fixed order: a timestamp, the product name, the application version,
	/// the database name and a closing line. Nothing is cleared first, so a second call adds a
	/// second header below the first.
	/// </summary>
	public void AddLogHeader()
	{
		string line = StringTable.Get(1115411562) + System.DateTime.Now.ToString(StringTable.Get(1115411486));
		this._logLines.Add((object)line);
		line = StringTable.Get(1115411512) + AppInfo.ProductName;
		this._logLines.Add((object)line);
		line = StringTable.Get(1115411498) + System.Windows.Forms.Application.ProductVersion;
		this._logLines.Add((object)line);
		line = StringTable.Get(1115411679) + AppSettings.DatabaseName;
		this._logLines.Add((object)line);
		line = StringTable.Get(1115411648);
		this._logLines.Add((object)line);
	}
	/// <summary>
	/// Writes the buffered lines only after InitLog has set the folder, and creates the folder if
	/// it is missing. If a file with the same name already exists, it is left untouched and the
	/// buffer is not written, but its path is still passed to ValueConverter.OpenFile. The buffer
	/// is not cleared after writing.
	/// </summary>
	public void WriteLogFile()
	{
		if (this._logFolder != string.Empty)
		{
			if (!System.IO.Directory.Exists(this._logFolder))
			{
				System.IO.Directory.CreateDirectory(this._logFolder);
			}
			if (!System.IO.File.Exists(this._logFile))
			{
				// File.CreateText writes UTF-8 text. The using block flushes and closes the file
				// before the path is passed on below.
				using (StreamWriter writer = System.IO.File.CreateText(this._logFile))
				{
					foreach (string line in this._logLines)
					{
						writer.WriteLine(line);
					}
				}
			}
			ValueConverter.OpenFile(this._logFile);
		}
	}
	/// <summary>
	/// Follows the same pattern as ReadAccountValue, but the settings table and column are fixed
	/// and the lookup always runs. It returns the last row's value. message reports a null or empty
	/// lookup result, and the value is returned all the same.
	/// </summary>
	public string ReadCurrentPeriod(out string message)
	{
		string period = string.Empty;
		message = string.Empty;
		System.Data.DataTable accounts;
		System.Data.DataTable settings = this._source.GetTable(StringTable.Get(1115411828));
		try
		{
			// With several settings rows, each one overwrites period, so only the last row's value
			// survives.
			foreach (object row in settings.Rows)
			{
				period = ValueConverter.ToText(((System.Data.DataRow)row)[StringTable.Get(1114749296)]);
			}
			accounts = null;
			this._queries.SetCommand(StringTable.Get(1115412470));
			this._queries.AddParameter(StringTable.Get(1115412392), (object)period);
			this._queries.Fill(StringTable.Get(1114678444), ref accounts, true);
			if (accounts == null)
			{
				message = StringTable.Get(1115412387);
			}
			else if (accounts.Rows.Count == 0)
			{
				message = StringTable.Get(1115411550);
			}
		}
		catch (System.Exception ex)
		{
			throw new System.Exception(ex.Message);
		}
		return period;
	}
	/// <summary>
	/// Gathers the account and warehouse values of every source row into one list without
	/// duplicates, in the order they are first seen. Both kinds share the list, so a value used as
	/// both an account and a warehouse appears once. Example: rows (A, W1), (A, W2) and (W1, B)
	/// give A, W1, W2, B. Contains scans the whole list, so the cost grows with the square of the
	/// number of distinct values.
	/// </summary>
	public System.Collections.ArrayList CollectDistinctValues()
	{
		System.Collections.ArrayList values = new System.Collections.ArrayList();
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115411726));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			string account = ValueConverter.ToText(row[StringTable.Get(1114749296)]);
			string warehouse = ValueConverter.ToText(row[StringTable.Get(1115077813)]);
			if (!values.Contains((object)account))
			{
				values.Add((object)account);
			}
			if (!values.Contains((object)warehouse))
			{
				values.Add((object)warehouse);
			}
		}
		return values;
	}
	/// <summary>
	/// Inserts each source row whose code ScriptRunner.RecordExists does not find in the target
	/// table. Rows that already exist are skipped, never updated. The result is always the table
	/// name with the success suffix.
	/// </summary>
	public string ExportHeaders(ref RecordWriter3 writer)
	{
		string tableName = StringTable.Get(1114749263);
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115411828));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			string code = ValueConverter.ToText(row[StringTable.Get(1114749296)]);
			// The existence check and the insert use the same table name and key column, so the
			// key read from the row must match the target column exactly.
			if (!this._scripts.RecordExists(tableName, StringTable.Get(1114749296), code))
			{
				// BeginInsert must come before WriteRow for every row, because WriteRow writes the
				// row through the caller's writer as part of the command just started.
				this._scripts.BeginInsert(tableName);
				this._scripts.WriteRow(ref writer, row);
			}
		}
		return result;
	}
	/// <summary>
	/// For each source row, runs a parameterised lookup on the caller's writer and inserts the row
	/// only when its code is non-empty and no match is found. Rows already present are skipped, not
	/// updated. If any lookup fails, the method stops at once and returns the table name with the
	/// failure suffix. Rows handled before the failure are not undone here.
	/// </summary>
	public string ExportItems(ref RecordWriter3 writer)
	{
		string tableName = StringTable.Get(1114746895);
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115411911));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			string code = ValueConverter.ToText(row[StringTable.Get(1114681173)]);
			string sql = StringTable.Get(1115411861);
			System.Data.DataTable existing = null;
			// Begin(Query) sets the writer up for a lookup. The same writer is then passed to
			// WriteRow for the insert, so lookups and inserts take turns on one writer.
			writer.Begin(RecordWriter3.BatchAction.Query);
			writer.SetSql(sql);
			writer.AddParameter(StringTable.Get(1114681173), (object)code);
			// Run signals failure with a count above zero. existing is read only after a zero
			// result.
			if (writer.Run(ref existing) > 0)
			{
				return result = tableName + StringTable.Get(1115411022);
			}
			// An empty code is never inserted, even when the lookup finds nothing.
			if (existing.Rows.Count == 0 && !code.Equals(string.Empty))
			{
				this._scripts.BeginInsert(tableName);
				this._scripts.WriteRow(ref writer, row);
			}
		}
		return result;
	}
	/// <summary>
	/// Follows the same lookup-then-insert pattern as ExportItems, with this method's own table,
	/// key column and lookup SQL. A failed lookup returns the failure suffix, and existing rows and
	/// empty codes are skipped.
	/// </summary>
	public string ExportPartners(ref RecordWriter3 writer)
	{
		string tableName = StringTable.Get(1114746918);
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115411071));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			string code = ValueConverter.ToText(row[StringTable.Get(1114676363)]);
			string sql = StringTable.Get(1115410959);
			System.Data.DataTable existing = null;
			writer.Begin(RecordWriter3.BatchAction.Query);
			writer.SetSql(sql);
			writer.AddParameter(StringTable.Get(1114676363), (object)code);
			if (writer.Run(ref existing) > 0)
			{
				return result = tableName + StringTable.Get(1115411022);
			}
			if (existing.Rows.Count == 0 && !code.Equals(string.Empty))
			{
				this._scripts.BeginInsert(tableName);
				this._scripts.WriteRow(ref writer, row);
			}
		}
		return result;
	}
	/// <summary>
	/// Follows the same lookup-then-insert pattern as ExportItems for this method's table and key
	/// column. Only rows that are new and have a non-empty key are inserted.
	/// </summary>
	public string ExportTaxCodes(ref RecordWriter3 writer)
	{
		string tableName = StringTable.Get(1114746930);
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115411140));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			string code = ValueConverter.ToText(row[StringTable.Get(1114663320)]);
			string sql = StringTable.Get(1115411092);
			System.Data.DataTable existing = null;
			writer.Begin(RecordWriter3.BatchAction.Query);
			writer.SetSql(sql);
			writer.AddParameter(StringTable.Get(1114663320), (object)code);
			if (writer.Run(ref existing) > 0)
			{
				return result = tableName + StringTable.Get(1115411022);
			}
			if (existing.Rows.Count == 0 && !code.Equals(string.Empty))
			{
				this._scripts.BeginInsert(tableName);
				this._scripts.WriteRow(ref writer, row);
			}
		}
		return result;
	}
	/// <summary>
	/// Follows the same lookup-then-insert pattern as ExportItems, keyed on the unit column.
	/// Existing rows are left as they are, and the first failed lookup ends the method.
	/// </summary>
	public string ExportUnits(ref RecordWriter3 writer)
	{
		string tableName = StringTable.Get(1114747082);
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115411273));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			string code = ValueConverter.ToText(row[StringTable.Get(1114663403)]);
			string sql = StringTable.Get(1115411227);
			System.Data.DataTable existing = null;
			writer.Begin(RecordWriter3.BatchAction.Query);
			writer.SetSql(sql);
			writer.AddParameter(StringTable.Get(1114663403), (object)code);
			if (writer.Run(ref existing) > 0)
			{
				return result = tableName + StringTable.Get(1115411022);
			}
			if (existing.Rows.Count == 0 && !code.Equals(string.Empty))
			{
				this._scripts.BeginInsert(tableName);
				this._scripts.WriteRow(ref writer, row);
			}
		}
		return result;
	}
	/// <summary>
	/// Works like ExportItems, except that a single existing match is updated instead of skipped.
	/// Zero matches insert the row, exactly one match updates the row keyed on the code, and two or
	/// more matches leave the row untouched. Empty codes are skipped in every case.
	/// </summary>
	public string ExportContacts(ref RecordWriter3 writer)
	{
		string tableName = StringTable.Get(1114771233);
		string code;
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115411412));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			code = ValueConverter.ToText(row[StringTable.Get(1114771203)]);
			string sql = StringTable.Get(1115411438);
			System.Data.DataTable existing = null;
			writer.Begin(RecordWriter3.BatchAction.Query);
			writer.SetSql(sql);
			writer.AddParameter(StringTable.Get(1114771203), (object)code);
			if (writer.Run(ref existing) > 0)
			{
				return result = tableName + StringTable.Get(1115411022);
			}
			int count = existing.Rows.Count;
			// count is read once and used by both tests below, so the update branch is reached
			// only when exactly one row matches.
			if (count == 0 && !code.Equals(string.Empty))
			{
				this._scripts.BeginInsert(tableName);
				this._scripts.WriteRow(ref writer, row);
			}
			else if (count == 1 && !code.Equals(string.Empty))
			{
				// The key dictionary and the operator array line up one entry per key. With one
				// key, one empty operator string is passed.
				System.Collections.Generic.Dictionary<string, string> keys = new System.Collections.Generic.Dictionary<string, string>();
				keys.Add(StringTable.Get(1114771203), code);
				string[] operators = new string[] {
					string.Empty
				};
				this._scripts.BeginUpdate(tableName, keys, operators);
				this._scripts.WriteRow(ref writer, row);
			}
		}
		return result;
	}
	/// <summary>
	/// Same insert, update-on-one-match or skip-on-several logic as ExportContacts, keyed on this
	/// table's code column. The first failed lookup ends the method with the failure suffix.
	/// </summary>
	public string ExportEmployees(ref RecordWriter3 writer)
	{
		string tableName = StringTable.Get(1114749089);
		string code;
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115411363));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			code = ValueConverter.ToText(row[StringTable.Get(1114749264)]);
			string sql = StringTable.Get(1115410553);
			System.Data.DataTable existing = null;
			writer.Begin(RecordWriter3.BatchAction.Query);
			writer.SetSql(sql);
			writer.AddParameter(StringTable.Get(1114749264), (object)code);
			if (writer.Run(ref existing) > 0)
			{
				return result = tableName + StringTable.Get(1115411022);
			}
			int count = existing.Rows.Count;
			if (count == 0 && !code.Equals(string.Empty))
			{
				this._scripts.BeginInsert(tableName);
				this._scripts.WriteRow(ref writer, row);
			}
			else if (count == 1 && !code.Equals(string.Empty))
			{
				System.Collections.Generic.Dictionary<string, string> keys = new System.Collections.Generic.Dictionary<string, string>();
				keys.Add(StringTable.Get(1114749264), code);
				string[] operators = new string[] {
					string.Empty
				};
				this._scripts.BeginUpdate(tableName, keys, operators);
				this._scripts.WriteRow(ref writer, row);
			}
		}
		return result;
	}
	/// <summary>
	/// Follows the same lookup-then-insert pattern as ExportItems for this table. Rows found by the
	/// lookup are not updated.
	/// </summary>
	public string ExportBranches(ref RecordWriter3 writer)
	{
		string tableName = StringTable.Get(1114681084);
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115410490));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			string code = ValueConverter.ToText(row[StringTable.Get(1114681232)]);
			string sql = StringTable.Get(1115410634);
			System.Data.DataTable existing = null;
			writer.Begin(RecordWriter3.BatchAction.Query);
			writer.SetSql(sql);
			writer.AddParameter(StringTable.Get(1114681232), (object)code);
			if (writer.Run(ref existing) > 0)
			{
				return result = tableName + StringTable.Get(1115411022);
			}
			if (existing.Rows.Count == 0 && !code.Equals(string.Empty))
			{
				this._scripts.BeginInsert(tableName);
				this._scripts.WriteRow(ref writer, row);
			}
		}
		return result;
	}
	/// <summary>
	/// Follows the same lookup-then-insert pattern as ExportItems, keyed on this table's code
	/// column. Only new, non-empty codes are inserted.
	/// </summary>
	public string ExportDepartments(ref RecordWriter3 writer)
	{
		string tableName = StringTable.Get(1114749212);
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115410563));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			string code = ValueConverter.ToText(row[StringTable.Get(1114749184)]);
			string sql = StringTable.Get(1115410771);
			System.Data.DataTable existing = null;
			writer.Begin(RecordWriter3.BatchAction.Query);
			writer.SetSql(sql);
			writer.AddParameter(StringTable.Get(1114749184), (object)code);
			if (writer.Run(ref existing) > 0)
			{
				return result = tableName + StringTable.Get(1115411022);
			}
			if (existing.Rows.Count == 0 && !code.Equals(string.Empty))
			{
				this._scripts.BeginInsert(tableName);
				this._scripts.WriteRow(ref writer, row);
			}
		}
		return result;
	}
	/// <summary>
	/// Follows the same lookup-then-insert pattern as ExportItems for this table. A failed lookup
	/// returns the table name with the failure suffix.
	/// </summary>
	public string ExportCurrencies(ref RecordWriter3 writer)
	{
		string tableName = StringTable.Get(1114749244);
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115410696));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			string code = ValueConverter.ToText(row[StringTable.Get(1114749281)]);
			string sql = StringTable.Get(1115410904);
			System.Data.DataTable existing = null;
			writer.Begin(RecordWriter3.BatchAction.Query);
			writer.SetSql(sql);
			writer.AddParameter(StringTable.Get(1114749281), (object)code);
			if (writer.Run(ref existing) > 0)
			{
				return result = tableName + StringTable.Get(1115411022);
			}
			if (existing.Rows.Count == 0 && !code.Equals(string.Empty))
			{
				this._scripts.BeginInsert(tableName);
				this._scripts.WriteRow(ref writer, row);
			}
		}
		return result;
	}
	/// <summary>
	/// Follows the same lookup-then-insert pattern as ExportItems, reading its key from the same
	/// column as ExportCurrencies but checking it with this method's own lookup SQL.
	/// </summary>
	public string ExportWarehouses(ref RecordWriter3 writer)
	{
		string tableName = StringTable.Get(1114749216);
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115410843));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			string code = ValueConverter.ToText(row[StringTable.Get(1114749281)]);
			string sql = StringTable.Get(1115410849);
			System.Data.DataTable existing = null;
			writer.Begin(RecordWriter3.BatchAction.Query);
			writer.SetSql(sql);
			writer.AddParameter(StringTable.Get(1114749281), (object)code);
			if (writer.Run(ref existing) > 0)
			{
				return result = tableName + StringTable.Get(1115411022);
			}
			if (existing.Rows.Count == 0 && !code.Equals(string.Empty))
			{
				this._scripts.BeginInsert(tableName);
				this._scripts.WriteRow(ref writer, row);
			}
		}
		return result;
	}
	/// <summary>
	/// Inserts rows whose key RecordExists does not find in the target table. Existing rows are
	/// left unchanged, and the row is written whole through WriteRow.
	/// </summary>
	public string ExportLocations(ref RecordWriter3 writer)
	{
		string tableName = StringTable.Get(1114743022);
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115414042));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			string code = ValueConverter.ToText(row[StringTable.Get(1114749281)]);
			ValueConverter.ToText(row[StringTable.Get(1114839651)]);
			ValueConverter.ToText(row[StringTable.Get(1114839571)]);
			if (!this._scripts.RecordExists(StringTable.Get(1114743022), StringTable.Get(1114749281), code))
			{
				this._scripts.BeginInsert(tableName);
				this._scripts.WriteRow(ref writer, row);
			}
		}
		return result;
	}
	/// <summary>
	/// Writes every source row. When its item key is not found, the row is inserted; otherwise the
	/// existing row keyed on the item is updated. In both cases batchNo is added as an extra column
	/// value through SetValues. No row is skipped, and an empty item is handled like any other key.
	/// </summary>
	public string ExportOrders(ref RecordWriter3 writer, string batchNo)
	{
		string tableName = StringTable.Get(1114665182);
		string item;
		System.Collections.Generic.Dictionary<string, string> keys;
		System.Collections.Generic.Dictionary<string, object> values;
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115414066));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			item = ValueConverter.ToText(row[StringTable.Get(1114663214)]);
			// Built once per row with the single batch-number column. In both branches SetValues
			// is called after the Begin call and before WriteRow.
			values = new System.Collections.Generic.Dictionary<string, object>();
			values.Add(StringTable.Get(1114769756), (object)batchNo);
			if (!this._scripts.RecordExists(tableName, StringTable.Get(1114663214), item))
			{
				this._scripts.BeginInsert(tableName);
				this._scripts.SetValues(values);
				this._scripts.WriteRow(ref writer, row);
			}
			else
			{
				keys = new System.Collections.Generic.Dictionary<string, string>();
				keys.Add(StringTable.Get(1114663214), item);
				string[] operators = new string[] {
					string.Empty
				};
				this._scripts.BeginUpdate(tableName, keys, operators);
				this._scripts.SetValues(values);
				this._scripts.WriteRow(ref writer, row);
			}
		}
		return result;
	}
	/// <summary>
	/// Inserts rows whose item key is missing. An existing row is updated only when the current
	/// license level equals the Administrator role; for any other level it is left unchanged.
	/// </summary>
	public string ExportInvoices(ref RecordWriter3 writer)
	{
		string tableName = StringTable.Get(1114665182);
		string item;
		System.Collections.Generic.Dictionary<string, string> keys;
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115414066));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			item = ValueConverter.ToText(row[StringTable.Get(1114663214)]);
			if (!this._scripts.RecordExists(tableName, StringTable.Get(1114663214), item))
			{
				this._scripts.BeginInsert(tableName);
				this._scripts.WriteRow(ref writer, row);
			}
			else if (AppSettings.CurrentLicenseLevel.Equals(AppSettings.UserRole.Administrator))
			{
				keys = new System.Collections.Generic.Dictionary<string, string>();
				keys.Add(StringTable.Get(1114663214), item);
				string[] operators = new string[] {
					string.Empty
				};
				this._scripts.BeginUpdate(tableName, keys, operators);
				this._scripts.WriteRow(ref writer, row);
			}
		}
		return result;
	}
	/// <summary>
	/// Insert-only: rows missing from the target table are inserted with batchNo added through
	/// SetValues, and existing rows are not touched.
	/// </summary>
	public string ExportReceipts(ref RecordWriter3 writer, string batchNo)
	{
		string tableName = StringTable.Get(1114665182);
		System.Collections.Generic.Dictionary<string, object> values;
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115414066));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			string item = ValueConverter.ToText(row[StringTable.Get(1114663214)]);
			if (!this._scripts.RecordExists(tableName, StringTable.Get(1114663214), item))
			{
				values = new System.Collections.Generic.Dictionary<string, object>();
				values.Add(StringTable.Get(1114769756), (object)batchNo);
				this._scripts.BeginInsert(tableName);
				this._scripts.SetValues(values);
				this._scripts.WriteRow(ref writer, row);
			}
		}
		return result;
	}
	/// <summary>
	/// Works in two phases. For an Administrator, each row of a first source query triggers a
	/// conditional Delete on the lines table for that row's item, one Delete per row. Then each row
	/// of a second source query is inserted unless the item-and-unit lookup returns a row. A failed
	/// lookup returns the table name with the failure suffix, and the deletes already run are not
	/// reversed here.
	/// </summary>
	public string ExportSalesLines(ref RecordWriter3 writer)
	{
		string tableName = string.Empty;
		string sql;
		string result = string.Empty;
		sql = string.Empty;
		if (AppSettings.CurrentLicenseLevel.Equals(AppSettings.UserRole.Administrator))
		{
			sql = StringTable.Get(1115414216);
			System.Data.DataTable existing = this._source.GetTable(sql);
			foreach (System.Data.DataRow row in existing.Rows)
			{
				string item = ValueConverter.ToText(row[StringTable.Get(1114663214)]);
				// Each Delete names the table, adds one condition on the item column with a fixed
				// operator string and an empty trailing argument, and runs right away through
				// Execute.
				writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.Get(1114747711));
				writer.AddCondition(StringTable.Get(1114663214), StringTable.Get(1114673589), (object)item, string.Empty);
				writer.Execute();
			}
		}
		tableName = StringTable.Get(1114747711);
		result = tableName + StringTable.Get(1115411750);
		sql = StringTable.Get(1115414175);
		System.Data.DataTable rows = this._source.GetTable(sql);
		foreach (System.Data.DataRow row in rows.Rows)
		{
			string item = ValueConverter.ToText(row[StringTable.Get(1114663214)]);
			string unit = ValueConverter.ToText(row[StringTable.Get(1114663403)]);
			string checkSql = StringTable.Get(1115414183);
			System.Data.DataTable matches = null;
			writer.Begin(RecordWriter3.BatchAction.Query);
			writer.SetSql(checkSql);
			writer.AddParameter(StringTable.Get(1114663214), (object)item);
			writer.AddParameter(StringTable.Get(1114663403), (object)unit);
			// A non-zero Run result ends the whole method, including the source rows not yet
			// reached.
			if (writer.Run(ref matches) > 0)
			{
				return result = tableName + StringTable.Get(1115411022);
			}
			// Rows whose item-and-unit lookup returns anything are skipped, not updated.
			if (matches.Rows.Count == 0)
			{
				this._scripts.BeginInsert(tableName);
				this._scripts.WriteRow(ref writer, row);
			}
		}
		return result;
	}
	/// <summary>
	/// Has the same two-phase shape as ExportSalesLines for a different lines table: the
	/// Administrator-only deletes per item first, then inserts for rows whose item-and-partner
	/// lookup returns nothing.
	/// </summary>
	public string ExportPurchaseLines(ref RecordWriter3 writer)
	{
		string tableName = string.Empty;
		string sql;
		string result = string.Empty;
		sql = string.Empty;
		if (AppSettings.CurrentLicenseLevel.Equals(AppSettings.UserRole.Administrator))
		{
			sql = StringTable.Get(1115414311);
			System.Data.DataTable existing = this._source.GetTable(sql);
			foreach (System.Data.DataRow row in existing.Rows)
			{
				string item = ValueConverter.ToText(row[StringTable.Get(1114663214)]);
				writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.Get(1114747656));
				writer.AddCondition(StringTable.Get(1114663214), StringTable.Get(1114673589), (object)item, string.Empty);
				writer.Execute();
			}
		}
		tableName = StringTable.Get(1114747656);
		result = tableName + StringTable.Get(1115411750);
		sql = StringTable.Get(1115414509);
		System.Data.DataTable rows = this._source.GetTable(sql);
		foreach (System.Data.DataRow row in rows.Rows)
		{
			string item = ValueConverter.ToText(row[StringTable.Get(1114663214)]);
			string partner = ValueConverter.ToText(row[StringTable.Get(1115003586)]);
			string checkSql = StringTable.Get(1115414451);
			System.Data.DataTable matches = null;
			writer.Begin(RecordWriter3.BatchAction.Query);
			writer.SetSql(checkSql);
			writer.AddParameter(StringTable.Get(1114663214), (object)item);
			writer.AddParameter(StringTable.Get(1115003586), (object)partner);
			if (writer.Run(ref matches) > 0)
			{
				return result = tableName + StringTable.Get(1115411022);
			}
			if (matches.Rows.Count == 0)
			{
				this._scripts.BeginInsert(tableName);
				this._scripts.WriteRow(ref writer, row);
			}
		}
		return result;
	}
	/// <summary>
	/// Has the same two-phase shape as ExportSalesLines. The duplicate lookup uses item and
	/// location, and the location value is bound under a parameter name that differs from the
	/// column it was read from.
	/// </summary>
	public string ExportStockLines(ref RecordWriter3 writer)
	{
		string tableName = string.Empty;
		string sql;
		string result = string.Empty;
		sql = string.Empty;
		if (AppSettings.CurrentLicenseLevel.Equals(AppSettings.UserRole.Administrator))
		{
			sql = StringTable.Get(1115413558);
			System.Data.DataTable existing = this._source.GetTable(sql);
			foreach (System.Data.DataRow row in existing.Rows)
			{
				string item = ValueConverter.ToText(row[StringTable.Get(1114663214)]);
				writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.Get(1114747848));
				writer.AddCondition(StringTable.Get(1114663214), StringTable.Get(1114673589), (object)item, string.Empty);
				writer.Execute();
			}
		}
		tableName = StringTable.Get(1114747848);
		result = tableName + StringTable.Get(1115411750);
		sql = StringTable.Get(1115413755);
		System.Data.DataTable rows = this._source.GetTable(sql);
		foreach (System.Data.DataRow row in rows.Rows)
		{
			string item = ValueConverter.ToText(row[StringTable.Get(1114663214)]);
			string location = ValueConverter.ToText(row[StringTable.Get(1115002902)]);
			string checkSql = StringTable.Get(1115413647);
			System.Data.DataTable matches = null;
			writer.Begin(RecordWriter3.BatchAction.Query);
			writer.SetSql(checkSql);
			writer.AddParameter(StringTable.Get(1114663214), (object)item);
			writer.AddParameter(StringTable.Get(1115413767), (object)location);
			if (writer.Run(ref matches) > 0)
			{
				return result = tableName + StringTable.Get(1115411022);
			}
			if (matches.Rows.Count == 0)
			{
				this._scripts.BeginInsert(tableName);
				this._scripts.WriteRow(ref writer, row);
			}
		}
		return result;
	}
	/// <summary>
	/// Has the same two-phase shape as ExportSalesLines. The duplicate lookup binds five values:
	/// item, price group, the two quantity bounds and the unit. A row is inserted only when that
	/// lookup returns no rows.
	/// </summary>
	public string ExportPayments(ref RecordWriter3 writer)
	{
		string tableName = string.Empty;
		string sql;
		string result = string.Empty;
		sql = string.Empty;
		if (AppSettings.CurrentLicenseLevel.Equals(AppSettings.UserRole.Administrator))
		{
			sql = StringTable.Get(1115413813);
			System.Data.DataTable existing = this._source.GetTable(sql);
			foreach (System.Data.DataRow row in existing.Rows)
			{
				string item = ValueConverter.ToText(row[StringTable.Get(1114663214)]);
				writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.Get(1114747687));
				writer.AddCondition(StringTable.Get(1114663214), StringTable.Get(1114673589), (object)item, string.Empty);
				writer.Execute();
			}
		}
		tableName = StringTable.Get(1114747687);
		result = tableName + StringTable.Get(1115411750);
		sql = StringTable.Get(1115413957);
		System.Data.DataTable rows = this._source.GetTable(sql);
		foreach (System.Data.DataRow row in rows.Rows)
		{
			string item = ValueConverter.ToText(row[StringTable.Get(1114663214)]);
			string priceGroup = ValueConverter.ToText(row[StringTable.Get(1114771872)]);
			// The quantity bounds are read as decimals and bound as decimals, so the lookup
			// compares them as numbers rather than as text.
			decimal fromQuantity = ValueConverter.ToDecimal(row[StringTable.Get(1114775113)]);
			decimal toQuantity = ValueConverter.ToDecimal(row[StringTable.Get(1114775133)]);
			string unit = ValueConverter.ToText(row[StringTable.Get(1114663403)]);
			string checkSql = StringTable.Get(1115413919);
			System.Data.DataTable matches = null;
			writer.Begin(RecordWriter3.BatchAction.Query);
			writer.SetSql(checkSql);
			writer.AddParameter(StringTable.Get(1114663214), (object)item);
			writer.AddParameter(StringTable.Get(1114771872), (object)priceGroup);
			writer.AddParameter(StringTable.Get(1114775113), (object)fromQuantity);
			writer.AddParameter(StringTable.Get(1114775133), (object)toQuantity);
			writer.AddParameter(StringTable.Get(1114663403), (object)unit);
			if (writer.Run(ref matches) > 0)
			{
				return result = tableName + StringTable.Get(1115411022);
			}
			if (matches.Rows.Count == 0)
			{
				this._scripts.BeginInsert(tableName);
				this._scripts.WriteRow(ref writer, row);
			}
		}
		return result;
	}
	/// <summary>
	/// Starts a Delete batch on each of four tables and runs it with no condition added. These are
	/// the four tables that ExportLinkedLines, ExportJournalLinks, ExportDebitNotes and
	/// ExportCreditNotes fill, and those methods insert without any existence check, so this must
	/// run before them. The result is a fixed status text, not a table name.
	/// </summary>
	public string WriteExportHeaders(ref RecordWriter3 writer)
	{
		string result = StringTable.Get(1115413211);
		writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.Get(1114749417));
		writer.Execute();
		writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.Get(1114749399));
		writer.Execute();
		writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.Get(1114749360));
		writer.Execute();
		writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.Get(1114749342));
		writer.Execute();
		return result;
	}
	/// <summary>
	/// Inserts every source row with no existence check. It depends on WriteExportHeaders having
	/// run first for the same table.
	/// </summary>
	public string ExportJournalLinks(ref RecordWriter3 writer)
	{
		string tableName = StringTable.Get(1114749399);
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115413238));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			this._scripts.BeginInsert(tableName);
			this._scripts.WriteRow(ref writer, row);
		}
		return result;
	}
	/// <summary>
	/// Inserts every source row with no key check. The matching Delete in WriteExportHeaders has to
	/// come first.
	/// </summary>
	public string ExportLinkedLines(ref RecordWriter3 writer)
	{
		string tableName = StringTable.Get(1114749417);
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115413125));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			this._scripts.BeginInsert(tableName);
			this._scripts.WriteRow(ref writer, row);
		}
		return result;
	}
	/// <summary>
	/// Inserts every row of its source table with no existence check, after WriteExportHeaders has
	/// run its Delete on the same target table.
	/// </summary>
	public string ExportCreditNotes(ref RecordWriter3 writer)
	{
		string tableName = StringTable.Get(1114749342);
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115413335));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			this._scripts.BeginInsert(tableName);
			this._scripts.WriteRow(ref writer, row);
		}
		return result;
	}
	/// <summary>
	/// Insert-only with no existence check. It relies on the earlier Delete in WriteExportHeaders
	/// for this table.
	/// </summary>
	public string ExportDebitNotes(ref RecordWriter3 writer)
	{
		string tableName = StringTable.Get(1114749360);
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115413351));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			this._scripts.BeginInsert(tableName);
			this._scripts.WriteRow(ref writer, row);
		}
		return result;
	}
	/// <summary>
	/// For each source document, it first maps one source type code to DocumentTypes.Receipt; other
	/// codes pass through unchanged. If the document's lock status equals ReceiptLocked, it adds
	/// the document to lockedDocuments. It then inserts the document when CountMatches finds no row
	/// with its number, and otherwise updates the row keyed on the number. The mapped type is
	/// written through SetValues in both cases. A locked document is still written; the lock only
	/// adds a report row.
	/// </summary>
	public string ExportTransactions(ref RecordWriter3 writer, ref System.Data.DataTable lockedDocuments, ref int counter)
	{
		string tableName = StringTable.Get(1114743169);
		string docNo;
		string docType;
		string status;
		System.Collections.Generic.Dictionary<string, object> insertValues;
		System.Collections.Generic.Dictionary<string, string> keys;
		System.Collections.Generic.Dictionary<string, object> updateValues;
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115413291));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			docNo = ValueConverter.ToText(row[StringTable.Get(1114684745)]);
			docType = ValueConverter.ToText(row[StringTable.Get(1114687429)]);
			// String == compares ordinally and is case-sensitive, so a code that differs only in
			// letter case is not mapped.
			if (docType == StringTable.Get(1114679971))
			{
				docType = DocumentTypes.Receipt;
			}
			status = this._scripts.GetLockStatus(tableName, docNo);
			if (status.Equals(DocumentTypes.ReceiptLocked))
			{
				// Each locked document gets the number counter + 1, and counter then moves up.
				// Because counter is passed by ref, the numbering carries on across the export
				// methods that share it: with counter at 3, the row is numbered 4 and counter ends
				// at 4. lockedDocuments needs at least three columns, in this order.
				lockedDocuments.Rows.Add(new object[] {
					counter + 1,
					status,
					docNo
				});
				counter = counter + 1;
			}
			// Any count other than zero takes the update path, keyed on the document number alone.
			if (this._scripts.CountMatches(StringTable.Get(1114684745), docNo, tableName) == 0)
			{
				insertValues = new System.Collections.Generic.Dictionary<string, object>();
				insertValues.Add(StringTable.Get(1114687429), (object)docType);
				this._scripts.BeginInsert(tableName);
				this._scripts.SetValues(insertValues);
				this._scripts.WriteRow(ref writer, row);
			}
			else
			{
				keys = new System.Collections.Generic.Dictionary<string, string>();
				keys.Add(StringTable.Get(1114684745), docNo);
				updateValues = new System.Collections.Generic.Dictionary<string, object>();
				updateValues.Add(StringTable.Get(1114687429), (object)docType);
				string[] operators = new string[] {
					string.Empty
				};
				this._scripts.BeginUpdate(tableName, keys, operators);
				this._scripts.SetValues(updateValues);
				this._scripts.WriteRow(ref writer, row);
			}
		}
		return result;
	}
	/// <summary>
	/// Inserts or updates by code using CountMatches: zero matches insert the row, and any other
	/// count updates the row keyed on the code. Nothing is posted to stock here.
	/// </summary>
	public string ExportAdjustments(ref RecordWriter3 writer, string batchNo)
	{
		string tableName = StringTable.Get(1114746485);
		string code;
		System.Collections.Generic.Dictionary<string, string> keys;
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115413447));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			ValueConverter.ToText(row[StringTable.Get(1114684745)]);
			code = ValueConverter.ToText(row[StringTable.Get(1114644440)]);
			if (this._scripts.CountMatches(StringTable.Get(1114644440), code, tableName) == 0)
			{
				this._scripts.BeginInsert(tableName);
				this._scripts.WriteRow(ref writer, row);
			}
			else
			{
				keys = new System.Collections.Generic.Dictionary<string, string>();
				keys.Add(StringTable.Get(1114644440), code);
				string[] operators = new string[] {
					string.Empty
				};
				this._scripts.BeginUpdate(tableName, keys, operators);
				this._scripts.WriteRow(ref writer, row);
			}
		}
		return result;
	}
	/// <summary>
	/// Works like ExportTransactions, but six source type codes are mapped to DocumentTypes values,
	/// and codes outside these six are stored exactly as read. Any of six locked statuses adds a
	/// numbered row to lockedDocuments, and the document is still inserted or updated by its number
	/// with the mapped type.
	/// </summary>
	public string ExportLedgerEntries(ref RecordWriter3 writer, ref System.Data.DataTable lockedDocuments, ref int counter)
	{
		string docType;
		string status;
		string tableName = StringTable.Get(1114743747);
		string docNo;
		System.Collections.Generic.Dictionary<string, object> insertValues;
		System.Collections.Generic.Dictionary<string, string> keys;
		System.Collections.Generic.Dictionary<string, object> updateValues;
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115413396));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			docNo = ValueConverter.ToText(row[StringTable.Get(1114684745)]);
			docType = ValueConverter.ToText(row[StringTable.Get(1114687429)]);
			// The raw code is compared in a fixed order and at most one mapping applies. The lock
			// check below uses the status from GetLockStatus, not this type.
			if (docType == StringTable.Get(1114680248))
			{
				docType = DocumentTypes.Order;
			}
			else if (docType == StringTable.Get(1114680130))
			{
				docType = DocumentTypes.Sales;
			}
			else if (docType == StringTable.Get(1114680081))
			{
				docType = DocumentTypes.Purchase;
			}
			else if (docType == StringTable.Get(1114679517))
			{
				docType = DocumentTypes.Return;
			}
			else if (docType == StringTable.Get(1114680945))
			{
				docType = DocumentTypes.Transfer;
			}
			else if (docType == StringTable.Get(1114870927))
			{
				docType = DocumentTypes.Adjustment;
			}
			status = this._scripts.GetLockStatus(tableName, docNo);
			// Only these six statuses count as locked. Any other status, empty text included, adds
			// no report row.
			if (status.Equals(DocumentTypes.SalesLocked) || status.Equals(DocumentTypes.PurchaseLocked) || status.Equals(DocumentTypes.ReturnLocked) || status.Equals(DocumentTypes.OrderLocked) || status.Equals(DocumentTypes.TransferLocked) || status.Equals(DocumentTypes.AdjustmentLocked))
			{
				lockedDocuments.Rows.Add(new object[] {
					counter + 1,
					status,
					docNo
				});
				counter = counter + 1;
			}
			if (this._scripts.CountMatches(StringTable.Get(1114684745), docNo, tableName) == 0)
			{
				insertValues = new System.Collections.Generic.Dictionary<string, object>();
				insertValues.Add(StringTable.Get(1114687429), (object)docType);
				this._scripts.BeginInsert(tableName);
				this._scripts.SetValues(insertValues);
				this._scripts.WriteRow(ref writer, row);
			}
			else
			{
				keys = new System.Collections.Generic.Dictionary<string, string>();
				keys.Add(StringTable.Get(1114684745), docNo);
				updateValues = new System.Collections.Generic.Dictionary<string, object>();
				updateValues.Add(StringTable.Get(1114687429), (object)docType);
				string[] operators = new string[] {
					string.Empty
				};
				this._scripts.BeginUpdate(tableName, keys, operators);
				this._scripts.SetValues(updateValues);
				this._scripts.WriteRow(ref writer, row);
			}
		}
		return result;
	}
	/// <summary>
	/// Inserts the row when its code has no match and updates it otherwise. In Standard posting
	/// mode, each write is followed by PostAdjustedRows with the match count. A count of 0 makes it
	/// post the full quantities, and a non-zero count makes it post only the differences from what
	/// was already posted.
	/// </summary>
	public string ExportOpeningBalances(ref RecordWriter3 writer, string batchNo)
	{
		string tableName = StringTable.Get(1114743729);
		string code;
		int count;
		string docNo;
		System.Collections.Generic.Dictionary<string, string> keys;
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115413418));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			docNo = ValueConverter.ToText(row[StringTable.Get(1114684745)]);
			code = ValueConverter.ToText(row[StringTable.Get(1114644440)]);
			count = this._scripts.CountMatches(StringTable.Get(1114644440), code, tableName);
			if (count == 0)
			{
				this._scripts.BeginInsert(tableName);
				this._scripts.WriteRow(ref writer, row);
				if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Standard)
				{
					// count is still 0 here, which tells PostAdjustedRows to treat every line as
					// new.
					this.PostAdjustedRows(ref writer, docNo, code, count);
				}
			}
			else
			{
				keys = new System.Collections.Generic.Dictionary<string, string>();
				keys.Add(StringTable.Get(1114644440), code);
				string[] operators = new string[] {
					string.Empty
				};
				this._scripts.BeginUpdate(tableName, keys, operators);
				this._scripts.WriteRow(ref writer, row);
				if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Standard)
				{
					// count is non-zero here, so PostAdjustedRows posts differences rather than
					// full quantities.
					this.PostAdjustedRows(ref writer, docNo, code, count);
				}
			}
		}
		return result;
	}
	/// <summary>
	/// Reads a code's lines through the source store and posts stock for each line. When
	/// existingCount is 0 it posts the full quantity; otherwise it posts the new quantity minus the
	/// quantity recorded earlier. Example: new 10 with 7 recorded posts 3, and new 4 with 7
	/// recorded posts -3. A non-zero Execute result returns without posting anything.
	/// </summary>
	public void PostLedgerRows(ref RecordWriter3 writer, string docNo, string code, int existingCount)
	{
		string item;
		string unit;
		string account;
		decimal quantity;
		string docType;
		string tableName = StringTable.Get(1114928306);
		System.Data.DataTable lines;
		decimal previous;
		decimal difference;
		string error = string.Empty;
		lines = null;
		// SetCommand replaces the source command, so AddParameter must follow it, and Execute must
		// come before anything else issues a command on _source.
		this._source.SetCommand(StringTable.Get(1115412545));
		this._source.AddParameter(StringTable.Get(1114869133), (object)code);
		if (this._source.Execute(out lines, out error) != 0)
		{
			return;
		}
		foreach (System.Data.DataRow line in lines.Rows)
		{
			ValueConverter.ToText(line[StringTable.Get(1115289139)]);
			item = ValueConverter.ToText(line[StringTable.Get(1114663214)]);
			unit = ValueConverter.ToText(line[StringTable.Get(1114663403)]);
			account = ValueConverter.ToText(line[StringTable.Get(1114749296)]);
			quantity = ValueConverter.ToDecimal(line[StringTable.Get(1114928501)]);
			ValueConverter.ToDecimal(line[StringTable.Get(1114928454)]);
			ValueConverter.ToDecimal(line[StringTable.Get(1114928469)]);
			docType = ValueConverter.ToText(line[StringTable.Get(1114687429)]);
			if (existingCount == 0)
			{
				// A factor of 1 and the value false are passed on both paths. The line's own type
				// is passed in the position where PostAdjustedRows passes an item group.
				this._pricing.PostStock(item, account, unit, quantity, 1, docType, false, ref writer);
			}
			else
			{
				// The previous quantity is looked up by code and item in this method's table, so
				// each line's difference is measured against that same line's earlier value.
				previous = this._scripts.GetPreviousQuantity(tableName, code, item);
				this._scripts.GetItemGroup(this._source, item);
				difference = quantity - previous;
				this._pricing.PostStock(item, account, unit, difference, 1, docType, false, ref writer);
			}
		}
	}
	/// <summary>
	/// Reads a document's lines for a code from the source and posts each one as a stock movement
	/// with its sign reversed. For a new record (existingCount 0) the full quantity is posted;
	/// otherwise only the difference from what was already posted. Return and adjustment types are
	/// then forced positive. Example: quantity 4 on a sales line posts -4, and on a return it posts
	/// 4. An existing line with quantity 10 and 6 posted has a difference of 4, which posts as -4,
	/// or as 4 for a return.
	/// </summary>
	public void PostAdjustedRows(ref RecordWriter3 writer, string docNo, string code, int existingCount)
	{
		string docType;
		string item;
		decimal quantity;
		decimal factor;
		string unit;
		string warehouse;
		string tableName = StringTable.Get(1114743729);
		System.Data.DataTable lines;
		string itemGroup;
		string error = string.Empty;
		lines = null;
		this._source.SetCommand(StringTable.Get(1115412643));
		this._source.AddParameter(StringTable.Get(1114735336), (object)docNo);
		this._source.AddParameter(StringTable.Get(1114869133), (object)code);
		if (this._source.Execute(out lines, out error) != 0)
		{
			return;
		}
		foreach (System.Data.DataRow line in lines.Rows)
		{
			string lineDocNo = ValueConverter.ToText(line[StringTable.Get(1114684745)]);
			item = ValueConverter.ToText(line[StringTable.Get(1114663214)]);
			quantity = ValueConverter.ToDecimal(line[StringTable.Get(1114679962)]);
			unit = ValueConverter.ToText(line[StringTable.Get(1114663403)]);
			warehouse = ValueConverter.ToText(line[StringTable.Get(1115077813)]);
			factor = ValueConverter.ToDecimal(line[StringTable.Get(1114959212)]);
			// A missing or non-positive factor is looked up from the item and unit. If that also
			// gives zero or less, 1 is used, so PostStock never receives a factor at or below
			// zero.
			if (factor <= 0)
			{
				factor = this._pricing.GetUnitFactor(item, unit, 1, ref writer);
				if (factor <= 0)
				{
					factor = 1;
				}
			}
			docType = ValueConverter.ToText(line[StringTable.Get(1114687429)]);
			// The mapping must come first, because the sign rule below tests the mapped
			// DocumentTypes values and not the raw codes.
			if (docType == StringTable.Get(1114680248))
			{
				docType = DocumentTypes.Order;
			}
			else if (docType == StringTable.Get(1114680130))
			{
				docType = DocumentTypes.Sales;
			}
			else if (docType == StringTable.Get(1114680081))
			{
				docType = DocumentTypes.Purchase;
			}
			else if (docType == StringTable.Get(1114679517))
			{
				docType = DocumentTypes.Return;
			}
			else if (docType == StringTable.Get(1114680945))
			{
				docType = DocumentTypes.Transfer;
			}
			else if (docType == StringTable.Get(1114870927))
			{
				docType = DocumentTypes.Adjustment;
			}
			if (existingCount == 0)
			{
				// The item group comes from the source store and is passed to PostStock in place
				// of a document type.
				itemGroup = this._scripts.GetItemGroup(this._source, item);
				quantity = quantity * (-1);
				// Math.Abs runs after the negation, so for these two types the result is
				// non-negative whatever sign the source quantity had.
				if (docType == DocumentTypes.Return || docType == DocumentTypes.Adjustment)
				{
					quantity = System.Math.Abs(quantity);
				}
				this._pricing.PostStock(item, warehouse, unit, quantity, factor, itemGroup, true, ref writer);
			}
			else
			{
				// The posted quantity is looked up by the line's own document number, read from
				// the line, and not by the docNo argument.
				decimal posted = this._scripts.GetPostedQuantity(tableName, lineDocNo, item);
				decimal difference = quantity - posted;
				string group = this._scripts.GetItemGroup(this._source, item);
				difference = difference * (-1);
				// Same rule as for new lines: after the sign is reversed, returns and adjustments
				// are made non-negative. Example: quantity 6 with 10 posted gives -4, reversed to
				// 4, and Abs keeps 4.
				if (docType == DocumentTypes.Return || docType == DocumentTypes.Adjustment)
				{
					difference = System.Math.Abs(difference);
				}
				this._pricing.PostStock(item, warehouse, unit, difference, factor, group, true, ref writer);
			}
		}
	}
	/// <summary>
	/// Inserts the row when RecordExists does not find its key, and otherwise updates the row keyed
	/// on that value. Every source row is written one way or the other.
	/// </summary>
	public string ExportRounding(ref RecordWriter3 writer)
	{
		string tableName = StringTable.Get(1115401695);
		string code;
		System.Collections.Generic.Dictionary<string, string> keys;
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115412909));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			code = ValueConverter.ToText(row[StringTable.Get(1115416191)]);
			if (!this._scripts.RecordExists(tableName, StringTable.Get(1115416191), code))
			{
				this._scripts.BeginInsert(tableName);
				this._scripts.WriteRow(ref writer, row);
			}
			else
			{
				keys = new System.Collections.Generic.Dictionary<string, string>();
				keys.Add(StringTable.Get(1115416191), code);
				string[] operators = new string[] {
					string.Empty
				};
				this._scripts.BeginUpdate(tableName, keys, operators);
				this._scripts.WriteRow(ref writer, row);
			}
		}
		return result;
	}
	/// <summary>
	/// Same insert-or-update-by-key pattern as ExportRounding, for this table and key column. No
	/// extra column values are set.
	/// </summary>
	public string ExportSettlements(ref RecordWriter3 writer)
	{
		string tableName = StringTable.Get(1114743478);
		string code;
		System.Collections.Generic.Dictionary<string, string> keys;
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115416173));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			code = ValueConverter.ToText(row[StringTable.Get(1114743482)]);
			if (!this._scripts.RecordExists(tableName, StringTable.Get(1114743482), code))
			{
				this._scripts.BeginInsert(tableName);
				this._scripts.WriteRow(ref writer, row);
			}
			else
			{
				keys = new System.Collections.Generic.Dictionary<string, string>();
				keys.Add(StringTable.Get(1114743482), code);
				string[] operators = new string[] {
					string.Empty
				};
				this._scripts.BeginUpdate(tableName, keys, operators);
				this._scripts.WriteRow(ref writer, row);
			}
		}
		return result;
	}
	/// <summary>
	/// Insert-only: rows whose key RecordExists already finds are skipped and never updated.
	/// </summary>
	public string ExportDiscounts(ref RecordWriter3 writer)
	{
		string tableName = StringTable.Get(1114752587);
		string code;
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115416127));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			code = ValueConverter.ToText(row[StringTable.Get(1114655535)]);
			if (!this._scripts.RecordExists(StringTable.Get(1114752587), StringTable.Get(1114655535), code))
			{
				this._scripts.BeginInsert(tableName);
				this._scripts.WriteRow(ref writer, row);
			}
		}
		return result;
	}
	/// <summary>
	/// Insert-only by key with RecordExists, like ExportDiscounts, but with its own target table
	/// and the same key column.
	/// </summary>
	public string ExportFreight(ref RecordWriter3 writer)
	{
		string tableName = StringTable.Get(1114742951);
		string code;
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115416265));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			code = ValueConverter.ToText(row[StringTable.Get(1114655535)]);
			if (!this._scripts.RecordExists(StringTable.Get(1114742951), StringTable.Get(1114655535), code))
			{
				this._scripts.BeginInsert(tableName);
				this._scripts.WriteRow(ref writer, row);
			}
		}
		return result;
	}
	/// <summary>
	/// Inserts or updates by code. In Standard posting mode, PostLedgerRows runs after each write
	/// and is passed the match count, which makes it post full quantities for a new code and
	/// differences for an existing one. The document number passed on comes from a separate column
	/// of the row.
	/// </summary>
	public string ExportCheques(ref RecordWriter3 writer, ref System.Data.DataTable lockedDocuments, ref int counter)
	{
		string tableName = StringTable.Get(1114928306);
		string code;
		int count;
		string docNo;
		System.Collections.Generic.Dictionary<string, string> keys;
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115416221));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			code = ValueConverter.ToText(row[StringTable.Get(1114644440)]);
			docNo = ValueConverter.ToText(row[StringTable.Get(1115289139)]);
			// The count is taken before the write. PostLedgerRows therefore receives the state
			// before this row was written, so a first-time code is posted in full.
			count = this._scripts.CountMatches(StringTable.Get(1114644440), code, tableName);
			if (count == 0)
			{
				this._scripts.BeginInsert(tableName);
				this._scripts.WriteRow(ref writer, row);
				if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Standard)
				{
					this.PostLedgerRows(ref writer, docNo, code, count);
				}
			}
			else
			{
				keys = new System.Collections.Generic.Dictionary<string, string>();
				keys.Add(StringTable.Get(1114644440), code);
				string[] operators = new string[] {
					string.Empty
				};
				this._scripts.BeginUpdate(tableName, keys, operators);
				this._scripts.WriteRow(ref writer, row);
				if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Standard)
				{
					this.PostLedgerRows(ref writer, docNo, code, count);
				}
			}
		}
		return result;
	}
	/// <summary>
	/// Keyed on the document number. Every written row gets DocumentTypes.Payment as its type
	/// through SetValues. A document whose lock status is PaymentLocked is added to lockedDocuments
	/// and is still inserted or updated.
	/// </summary>
	public string ExportBankMovements(ref RecordWriter3 writer, ref System.Data.DataTable lockedDocuments, ref int counter)
	{
		string tableName = StringTable.Get(1114744044);
		string status;
		System.Collections.Generic.Dictionary<string, object> insertValues;
		System.Collections.Generic.Dictionary<string, string> keys;
		System.Collections.Generic.Dictionary<string, object> updateValues;
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115416239));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			status = this._scripts.GetLockStatus(tableName, ValueConverter.ToText(row[StringTable.Get(1114684745)]));
			if (status.Equals(DocumentTypes.PaymentLocked))
			{
				lockedDocuments.Rows.Add(new object[] {
					counter + 1,
					status,
					ValueConverter.ToText(row[StringTable.Get(1114684745)])
				});
				counter = counter + 1;
			}
			// RecordExists decides between insert and update here, where ExportTransactions uses
			// CountMatches. Any existing row leads to an update keyed on the number.
			if (!this._scripts.RecordExists(tableName, StringTable.Get(1114684745), ValueConverter.ToText(row[StringTable.Get(1114684745)])))
			{
				insertValues = new System.Collections.Generic.Dictionary<string, object>();
				insertValues.Add(StringTable.Get(1114687429), (object)DocumentTypes.Payment);
				this._scripts.BeginInsert(tableName);
				this._scripts.SetValues(insertValues);
				this._scripts.WriteRow(ref writer, row);
			}
			else
			{
				keys = new System.Collections.Generic.Dictionary<string, string>();
				keys.Add(StringTable.Get(1114684745), ValueConverter.ToText(row[StringTable.Get(1114684745)]));
				updateValues = new System.Collections.Generic.Dictionary<string, object>();
				updateValues.Add(StringTable.Get(1114687429), (object)DocumentTypes.Payment);
				string[] operators = new string[] {
					string.Empty
				};
				this._scripts.BeginUpdate(tableName, keys, operators);
				this._scripts.SetValues(updateValues);
				this._scripts.WriteRow(ref writer, row);
			}
		}
		return result;
	}
	/// <summary>
	/// Keyed on the code column, inserting new codes and updating existing ones. The type column is
	/// set to DocumentTypes.Sales in both cases through SetValues.
	/// </summary>
	public string ExportReversals(ref RecordWriter3 writer)
	{
		string tableName = StringTable.Get(1114744138);
		System.Collections.Generic.Dictionary<string, object> insertValues;
		System.Collections.Generic.Dictionary<string, string> keys;
		System.Collections.Generic.Dictionary<string, object> updateValues;
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115416437));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			ValueConverter.ToText(row[StringTable.Get(1114915258)]);
			string code = ValueConverter.ToText(row[StringTable.Get(1114644440)]);
			if (!this._scripts.RecordExists(tableName, StringTable.Get(1114644440), code))
			{
				insertValues = new System.Collections.Generic.Dictionary<string, object>();
				insertValues.Add(StringTable.Get(1114687429), (object)DocumentTypes.Sales);
				this._scripts.BeginInsert(tableName);
				this._scripts.SetValues(insertValues);
				this._scripts.WriteRow(ref writer, row);
			}
			else
			{
				keys = new System.Collections.Generic.Dictionary<string, string>();
				keys.Add(StringTable.Get(1114644440), ValueConverter.ToText(row[StringTable.Get(1114644440)]));
				updateValues = new System.Collections.Generic.Dictionary<string, object>();
				updateValues.Add(StringTable.Get(1114687429), (object)DocumentTypes.Sales);
				string[] operators = new string[] {
					string.Empty
				};
				this._scripts.BeginUpdate(tableName, keys, operators);
				this._scripts.SetValues(updateValues);
				this._scripts.WriteRow(ref writer, row);
			}
		}
		return result;
	}
	/// <summary>
	/// Returns an empty string when no duplicate is reported, and a message that includes docNo
	/// when any returned row has a positive count column. A failed query also returns an empty
	/// string, so callers treat a lookup failure the same as finding no duplicate. Every caller
	/// tests the result against string.Empty before writing.
	/// </summary>
	public string CheckDuplicateCode(ref RecordWriter3 writer, string docNo)
	{
		string message = string.Empty;
		string sql = StringTable.Get(1115416379);
		System.Data.DataTable matches = null;
		writer.Begin(RecordWriter3.BatchAction.Query);
		writer.SetSql(sql);
		writer.AddParameter(StringTable.Get(1114684745), (object)docNo);
		if (writer.Run(ref matches) > 0)
		{
			return message;
		}
		// If several rows are positive, each one rebuilds the same message, so the result does not
		// depend on how many there are.
		foreach (object row in matches.Rows)
		{
			if (ValueConverter.ToInt(((System.Data.DataRow)row)[StringTable.Get(1115416489)]) > 0)
			{
				message = StringTable.Get(1115407387) + docNo + StringTable.Get(1115416486);
			}
		}
		return message;
	}
	/// <summary>
	/// For each source document, it first adds the document to lockedDocuments when its lock status
	/// equals KeyGroupB. A document with no row under its number is then inserted with the given
	/// docType and branch. Otherwise it is updated with the same values, but only when
	/// CheckDuplicateCode returns no message. When a message comes back, the message goes to the
	/// log buffer and that document is not updated.
	/// </summary>
	public string ExportRelatedRecords(ref RecordWriter3 writer, ref System.Data.DataTable lockedDocuments, ref int counter, string branch, string docType)
	{
		string docNo;
		string tableName = StringTable.Get(1114747804);
		System.Collections.Generic.Dictionary<string, object> updateValues;
		System.Collections.Generic.Dictionary<string, object> insertValues;
		string status;
		string duplicateMessage;
		System.Collections.Generic.Dictionary<string, string> keys;
		string result = tableName + StringTable.Get(1115411750);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115411726));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			docNo = ValueConverter.ToText(row[StringTable.Get(1114684745)]);
			ValueConverter.ToDate(row[StringTable.Get(1114679850)]);
			status = this._scripts.GetLockStatus(tableName, docNo);
			if (status.Equals(DocumentTypes.KeyGroupB))
			{
				lockedDocuments.Rows.Add(new object[] {
					counter + 1,
					status,
					docNo
				});
				counter = counter + 1;
			}
			if (this._scripts.CountMatches(StringTable.Get(1114684745), docNo, tableName) == 0)
			{
				insertValues = new System.Collections.Generic.Dictionary<string, object>();
				insertValues.Add(StringTable.Get(1114687429), (object)docType);
				insertValues.Add(StringTable.Get(1115140411), (object)branch);
				this._scripts.BeginInsert(tableName);
				this._scripts.SetValues(insertValues);
				this._scripts.WriteRow(ref writer, row);
			}
			else
			{
				// The duplicate check runs only on the update path; new documents are inserted
				// without it.
				duplicateMessage = this.CheckDuplicateCode(ref writer, docNo);
				if (duplicateMessage != string.Empty)
				{
					// The buffer is empty only before the first message, so InitLog and its header
					// run once, and later messages are added below that header.
					if (this._logLines.Count <= 0)
					{
						this.InitLog();
					}
					this._logLines.Add((object)duplicateMessage);
				}
				else
				{
					keys = new System.Collections.Generic.Dictionary<string, string>();
					keys.Add(StringTable.Get(1114684745), docNo);
					updateValues = new System.Collections.Generic.Dictionary<string, object>();
					updateValues.Add(StringTable.Get(1114687429), (object)docType);
					updateValues.Add(StringTable.Get(1115140411), (object)branch);
					string[] operators = new string[] {
						string.Empty
					};
					this._scripts.BeginUpdate(tableName, keys, operators);
					this._scripts.SetValues(updateValues);
					this._scripts.WriteRow(ref writer, row);
				}
			}
		}
		return result;
	}
	/// <summary>
	/// Copies inventory move lines. A new code is inserted and posted in full. An existing code
	/// first has its obsolete lines removed by PostClosingBalances, is then updated on the item,
	/// document and line-number keys, and only the quantity difference is posted. Both paths
	/// require CheckDuplicateCode to return empty. The PostStock overload used depends on the
	/// posting mode, and in any other mode the row is written but nothing is posted.
	/// </summary>
	public string ExportInventoryMoves(ref RecordWriter3 writer, string batchNo)
	{
		string docNo;
		string item;
		string tableName = StringTable.Get(1114747788);
		string unit;
		System.Collections.Generic.Dictionary<string, string> keys;
		string warehouse;
		string code;
		decimal quantity;
		System.Data.DataTable rows;
		decimal factor;
		decimal difference;
		string result = tableName + StringTable.Get(1115411750);
		warehouse = string.Empty;
		rows = this._source.GetTable(StringTable.Get(1115415646));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			docNo = ValueConverter.ToText(row[StringTable.Get(1114684745)]);
			// In Extended mode the warehouse comes from the last row of a source query on the
			// document. Because the variable is declared outside the loop, a document whose query
			// returns no rows keeps the warehouse from an earlier row.
			if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Extended)
			{
				System.Data.DataTable documents;
				string error = string.Empty;
				documents = null;
				this._source.SetCommand(StringTable.Get(1115415670));
				this._source.AddParameter(StringTable.Get(1114735336), (object)docNo);
				this._source.Execute(out documents, out error);
				foreach (System.Data.DataRow document in documents.Rows)
				{
					warehouse = ValueConverter.ToText(document[StringTable.Get(1115077813)]);
					ValueConverter.ToText(document[StringTable.Get(1114687429)]);
				}
			}
			code = ValueConverter.ToText(row[StringTable.Get(1114644440)]);
			int lineNo = ValueConverter.ToInt(row[StringTable.Get(1114737419)]);
			item = ValueConverter.ToText(row[StringTable.Get(1114663214)]);
			quantity = ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]);
			unit = ValueConverter.ToText(row[StringTable.Get(1114663403)]);
			ValueConverter.ToDateValue(row[StringTable.Get(1114785709)]);
			ValueConverter.ToText(row[StringTable.Get(1115415788)]);
			factor = ValueConverter.ToDecimal(row[StringTable.Get(1114959212)]);
			// When the code is new but a duplicate is reported, nothing is written. The else
			// branch below is not tried, because the outer test has already passed.
			if (this._scripts.CountMatches(StringTable.Get(1114644440), code, tableName) == 0)
			{
				if (this.CheckDuplicateCode(ref writer, docNo) == string.Empty)
				{
					this._scripts.BeginInsert(tableName);
					this._scripts.WriteRow(ref writer, row);
					string itemGroup = this._scripts.GetItemGroup(this._source, item);
					if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Standard)
					{
						// Standard mode passes item, batch, unit, quantity, factor and item group,
						// marked true. Extended mode below passes code, document, warehouse,
						// batch, item, quantity and unit, marked false.
						this._pricing.PostStock(item, batchNo, unit, quantity, factor, itemGroup, true, ref writer);
					}
					else if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Extended)
					{
						this._pricing.PostStock(code, docNo, warehouse, batchNo, item, quantity, unit, false, ref writer);
					}
				}
			}
			else if (this.CheckDuplicateCode(ref writer, docNo) == string.Empty)
			{
				// This runs before the update, so target lines that are missing from the source
				// rows are deleted and their stock reversed first.
				this.PostClosingBalances(docNo, rows, ref writer);
				keys = new System.Collections.Generic.Dictionary<string, string>();
				keys.Add(StringTable.Get(1114663214), item);
				keys.Add(StringTable.Get(1114684745), docNo);
				// Three keys, with the line number stored as text. The operator array has one
				// entry per key: the first two use a fixed operator string and the last is empty.
				keys.Add(StringTable.Get(1114737419), lineNo.ToString());
				string[] operators = new string[] {
					StringTable.Get(1115342971),
					StringTable.Get(1115342971),
					string.Empty
				};
				this._scripts.BeginUpdate(tableName, keys, operators);
				this._scripts.WriteRow(ref writer, row);
				decimal posted = this._scripts.GetPostedQuantity(tableName, docNo, item);
				// Only the change is posted. Example: 12 now with 8 already posted posts 4, and 5
				// now with 8 posted posts -3.
				difference = quantity - posted;
				string group = this._scripts.GetItemGroup(this._source, item);
				if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Standard)
				{
					this._pricing.PostStock(item, batchNo, unit, difference, factor, group, true, ref writer);
				}
				else if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Extended)
				{
					this._pricing.PostStock(code, docNo, warehouse, batchNo, item, difference, unit, false, ref writer);
				}
			}
		}
		return result;
	}
	/// <summary>
	/// Finds the target lines for a document and handles each one whose code does not appear in the
	/// source rows passed in. For each such line it reads item, unit and quantity, looks up the
	/// unit factor, deletes the line by code and document number, and posts the quantity with its
	/// sign reversed. Example: a removed line of 5 posts -5. Lines still present in the source are
	/// left for the caller's update.
	/// </summary>
	public void PostClosingBalances(string docNo, System.Data.DataTable rows, ref RecordWriter3 writer)
	{
		string sql = StringTable.Get(1115415706);
		writer.Begin(RecordWriter3.BatchAction.Query);
		writer.SetSql(sql);
		writer.AddParameter(StringTable.Get(1114684745), (object)docNo);
		System.Data.DataTable existing = null;
		// Run's result is not tested, so the method relies on existing being filled.
		writer.Run(ref existing);
		foreach (System.Data.DataRow line in existing.Rows)
		{
			string code = ValueConverter.ToText(line[StringTable.Get(1114644440)]);
			// -1 means the code is no longer among the source rows, so the target line is treated
			// as removed.
			if (ValueConverter.IndexOf(rows, StringTable.Get(1114679833), code) == -1)
			{
				// The match is looked up in the same result table, so warehouse and type come from
				// the target line being removed.
				System.Data.DataRow match = ValueConverter.FindRow(existing, StringTable.Get(1114679833), code);
				ValueConverter.ToDecimal(match[StringTable.Get(1114698715)]);
				string warehouse = ValueConverter.ToText(match[StringTable.Get(1115140411)]);
				string docType = ValueConverter.ToText(match[StringTable.Get(1114687429)]);
				string item = ValueConverter.ToText(line[StringTable.Get(1114663675)]);
				string unit = ValueConverter.ToText(line[StringTable.Get(1114663655)]);
				decimal quantity = ValueConverter.ToDecimal(line[StringTable.Get(1114698715)]);
				decimal factor = this._pricing.GetUnitFactor(item, unit, 1, ref writer);
				writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.Get(1114747788));
				// The two conditions are added in order; the first carries a fixed joining
				// argument and the last an empty one.
				writer.AddCondition(StringTable.Get(1114644440), StringTable.Get(1114673589), (object)code, StringTable.Get(1114745452));
				writer.AddCondition(StringTable.Get(1114684745), StringTable.Get(1114673589), (object)docNo, string.Empty);
				writer.Execute();
				// The delete runs before the reversing post, which uses the quantity read before
				// the delete.
				this._pricing.PostStock(item, warehouse, unit, -1 * quantity, factor, docType, false, ref writer);
			}
		}
	}
	/// <summary>
	/// Runs a stored command with a code and the first day of the current period, then returns a
	/// status text. Any exception from execution is caught and appended to the status between two
	/// fixed fragments rather than thrown. The period date is built before the try, so an invalid
	/// year or month from AppSettings throws to the caller. Example: year 2020 and month 7 bind 1
	/// July 2020.
	/// </summary>
	public string RunPeriodProcedure(string code)
	{
		string result = StringTable.Get(1115416030);
		DateTime periodStart = new System.DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
		// The command type is set before the command text and the parameters, and stays set on
		// _queries for later calls.
		this._queries.SetCommandType(0);
		this._queries.SetCommand(StringTable.Get(1114970587));
		this._queries.AddParameter(StringTable.Get(1114677498), (object)code);
		this._queries.AddParameter(StringTable.Get(1114687450), (object)periodStart);
		try
		{
			this._queries.ExecuteNonQuery();
		}
		catch (System.Exception ex)
		{
			result = result + StringTable.Get(1114970522) + ex.Message + StringTable.Get(1114675397);
		}
		return result;
	}
	/// <summary>
	/// For each source row whose document passes CheckDuplicateCode, calls PostDocument with the
	/// row's code, document number and date together with the given batch and type. Rows with a
	/// duplicate are skipped without a log entry. The result is a fixed status text.
	/// </summary>
	public string ExportCustomerBalances(ref RecordWriter3 writer, string batchNo, string docType)
	{
		string docNo;
		string result = StringTable.Get(1115416060);
		System.Data.DataTable rows = this._source.GetTable(StringTable.Get(1115415944));
		foreach (System.Data.DataRow row in rows.Rows)
		{
			string code = ValueConverter.ToText(row[StringTable.Get(1114644440)]);
			docNo = ValueConverter.ToText(row[StringTable.Get(1114684745)]);
			DateTime date = ValueConverter.ToDate(row[StringTable.Get(1114679850)]);
			if (this.CheckDuplicateCode(ref writer, docNo) == string.Empty)
			{
				this.PostDocument(docNo, code, docType, batchNo, date, ref writer);
			}
		}
		return result;
	}
	/// <summary>
	/// Reads a document's lines from the source and posts each one through PriceCalculator3. If
	/// Execute fails or returns no table, it returns before anything is cleared. Otherwise
	/// ClearPostings with PostingKind.Replace runs once, before the first line. Line numbers start
	/// at 1 and form each line's reference; the document type chooses between the extended and
	/// plain PostLine overloads.
	/// </summary>
	void PostDocument(string docNo, string code, string docType, string batchNo, DateTime date, ref RecordWriter3 writer)
	{
		string lineCode;
		decimal quantity;
		decimal factor;
		string lineType = string.Empty;
		System.Data.DataTable lines;
		string item = string.Empty;
		int lineNo;
		decimal price;
		string reference;
		string unit;
		string serial;
		string batch;
		string expiry;
		string error = string.Empty;
		lines = null;
		this._source.SetCommand(StringTable.Get(1115415972));
		this._source.AddParameter(StringTable.Get(1114735336), (object)docNo);
		if (this._source.Execute(out lines, out error) != 0)
		{
			return;
		}
		if (lines == null)
		{
			return;
		}
		// Called once per document, after the lines have been read successfully, so a failed read
		// leaves the existing postings untouched.
		this._pricing.ClearPostings(string.Empty, docNo, docType, PriceCalculator3.PostingKind.Replace, ref writer);
		lineNo = 1;
		foreach (System.Data.DataRow line in lines.Rows)
		{
			lineCode = ValueConverter.ToText(line[StringTable.Get(1114644440)]);
			item = ValueConverter.ToText(line[StringTable.Get(1114663214)]);
			quantity = ValueConverter.ToDecimal(line[StringTable.Get(1114749866)]);
			price = ValueConverter.ToDecimal(line[StringTable.Get(1114749020)]);
			unit = ValueConverter.ToText(line[StringTable.Get(1114749005)]);
			string account = ValueConverter.ToText(line[StringTable.Get(1114749296)]);
			lineType = ValueConverter.ToText(line[StringTable.Get(1114687429)]);
			factor = this._pricing.GetUnitFactor(item, unit, 1, ref writer);
			// The reference is the line code, a fixed separator and the running line number.
			// Example: code C on the third line gives C, the separator, then 3.
			reference = lineCode + StringTable.Get(1114670870) + System.Convert.ToString(lineNo);
			// For this one document type, serial and batch are passed empty and the expiry value
			// is read from the line. Only the Basic edition also calls PostSerial first.
			if (docType == StringTable.Get(1115336225))
			{
				serial = string.Empty;
				batch = string.Empty;
				expiry = ValueConverter.ToText(line[StringTable.Get(1114887505)]);
				if (AppSettings.Edition == AppSettings.EditionType.Basic)
				{
					this._pricing.PostSerial(lineCode, docNo, date, docType, lineType, account, item, quantity, unit, factor, ref writer);
				}
				this._pricing.PostLine(serial, batch, lineCode, docNo, date, docType, batchNo, item, quantity, unit, price, 0, 0, expiry, factor, ref writer);
			}
			else
			{
				this._pricing.PostLine(reference, docNo, date, docType, batchNo, item, quantity, unit, price, 0, 0, factor, ref writer);
			}
			lineNo++;
		}
	}
	/// <summary>
	/// Writes opening journal pairs for each source document. A single JournalWriter3 is used for
	/// every document, and a header is written for each one. The detail SQL depends on the posting
	/// mode; in any other mode no query runs and only the header is written. Each detail amount
	/// becomes two records: the first against the detail's entry account, the second against either
	/// the row's account (Standard) or the branch account (Extended).
	/// </summary>
	public string ExportAgingLines(ref RecordWriter3 writer)
	{
		string result = StringTable.Get(1115415207);
		string docNo;
		string sql;
		System.Data.DataTable rows;
		JournalWriter3 journal;
		decimal amount;
		System.DateTime date;
		int detailResult;
		int branchResult;
		string entryAccount;
		string account;
		string warehouse;
		string branchAccount;
		string branch;
		System.Data.DataTable details;
		System.Data.DataTable branches;
		sql = StringTable.Get(1115415408);
		rows = this._source.GetTable(sql);
		journal = new JournalWriter3();
		string branchSql = string.Empty;
		foreach (System.Data.DataRow row in rows.Rows)
		{
			docNo = ValueConverter.ToText(row[StringTable.Get(1114684745)]);
			account = ValueConverter.ToText(row[StringTable.Get(1114650956)]);
			warehouse = ValueConverter.ToText(row[StringTable.Get(1115077813)]);
			branch = ValueConverter.ToText(row[StringTable.Get(1115140411)]);
			branchAccount = string.Empty;
			detailResult = 0;
			branchResult = 0;
			journal.WriteHeader(docNo, ref writer);
			details = null;
			branches = null;
			if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Standard)
			{
				sql = StringTable.Get(1115415488);
				branchSql = StringTable.Get(1115414735);
				writer.Begin(RecordWriter3.BatchAction.Query);
				writer.SetSql(sql);
				writer.AddParameter(StringTable.Get(1114684745), (object)docNo);
				detailResult = writer.Run(ref details);
				writer.Begin(RecordWriter3.BatchAction.Query);
				writer.SetSql(branchSql);
				writer.AddParameter(StringTable.Get(1115077813), (object)warehouse);
				// Both lookups run on the caller's writer one after the other, and each
				// Begin(Query) resets it before the next SQL is set.
				branchResult = writer.Run(ref branches);
			}
			else if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Extended)
			{
				sql = StringTable.Get(1115414719);
				branchSql = StringTable.Get(1115414735);
				writer.Begin(RecordWriter3.BatchAction.Query);
				writer.SetSql(sql);
				writer.AddParameter(StringTable.Get(1114684745), (object)docNo);
				detailResult = writer.Run(ref details);
				writer.Begin(RecordWriter3.BatchAction.Query);
				writer.SetSql(branchSql);
				writer.AddParameter(StringTable.Get(1115077813), (object)warehouse);
				branchResult = writer.Run(ref branches);
			}
			// When the branch lookup succeeds, both branchAccount and account take the last branch
			// row's value. When it fails, account keeps the source row's value and branchAccount
			// stays empty.
			if (branchResult == 0 && branches != null)
			{
				foreach (System.Data.DataRow branchRow in branches.Rows)
				{
					branchAccount = ValueConverter.ToText(branchRow[StringTable.Get(1114681232)]);
					account = ValueConverter.ToText(branchRow[StringTable.Get(1114681232)]);
				}
			}
			if (detailResult == 0 && details != null)
			{
				foreach (System.Data.DataRow detail in details.Rows)
				{
					entryAccount = ValueConverter.ToText(detail[StringTable.Get(1114650956)]);
					amount = ValueConverter.ToDecimal(detail[StringTable.Get(1114745477)]);
					date = ValueConverter.ToDate(detail[StringTable.Get(1114679850)]);
					// With UseItemAccounts set, the detail's own account is replaced by the value
					// QueryRelatedString returns for the row's branch.
					if (AppSettings.UseItemAccounts)
					{
						entryAccount = journal.QueryRelatedString(branch);
					}
					if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Standard)
					{
						// Record 1 carries the amount in the first amount position and record 2 in
						// the second, so each detail produces a matched pair. The record numbers
						// restart at 1 and 2 for every detail.
						journal.WriteRecord(1, docNo, StringTable.Get(1114674994), date, StringTable.Get(1114679482), StringTable.Get(1114678098), entryAccount, StringTable.Get(1114675178), amount, 0, AppSettings.DefaultBranch, AppSettings.BaseCurrency, 1, JournalWriter3.KindOpening, string.Empty, ref writer);
						journal.WriteRecord(2, docNo, StringTable.Get(1114674994), date, StringTable.Get(1114679482), StringTable.Get(1114678098), account, StringTable.Get(1114675130), 0, amount, AppSettings.DefaultBranch, AppSettings.BaseCurrency, 1, JournalWriter3.KindOpening, string.Empty, ref writer);
					}
					else if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Extended)
					{
						journal.WriteRecord(1, docNo, StringTable.Get(1114674994), date, StringTable.Get(1114679482), StringTable.Get(1114678098), entryAccount, StringTable.Get(1114675178), amount, 0, AppSettings.DefaultBranch, AppSettings.BaseCurrency, 1, JournalWriter3.KindOpening, string.Empty, ref writer);
						journal.WriteRecord(2, docNo, StringTable.Get(1114674994), date, StringTable.Get(1114679482), StringTable.Get(1114678098), branchAccount, StringTable.Get(1114675130), 0, amount, AppSettings.DefaultBranch, AppSettings.BaseCurrency, 1, JournalWriter3.KindOpening, string.Empty, ref writer);
					}
				}
			}
		}
		return result;
	}
	/// <summary>
	/// For each document of three types, posts its stock lines through PriceCalculator3 and then
	/// writes its journal. Return-type documents get reversed tax entries and one entry block. All
	/// other types get tax entries, an entry block with tax, rounding and tax-total lines, and
	/// cheque lines. lineNo starts at 0 for each document and moves up before each detail line, so
	/// lines within a document are numbered in sequence.
	/// </summary>
	public string ExportProfitLines(ref RecordWriter3 writer, string receivableAccount, ref int counter)
	{
		int lineNo;
		string docNo;
		JournalWriter3 journal;
		string reference;
		System.DateTime docDate;
		string account;
		string note;
		string currency;
		decimal rate;
		string lineType;
		decimal factor;
		string cashAccount;
		string roundingAccount;
		string item;
		string unit;
		string docType;
		string discountAccount;
		decimal chequeAmount;
		string chequeAccount;
		string partnerAccount;
		decimal paidAmount;
		decimal totalAmount;
		decimal tax1;
		decimal tax2;
		decimal tax3;
		decimal tax4;
		string lineCode;
		string lineAccount;
		decimal quantity;
		string sql;
		string chequeKind;
		decimal netAmount;
		decimal discountAmount;
		string lineWarehouse;
		string chequeTitle;
		System.Data.DataTable lines;
		string salesAccount;
		string returnAccount;
		string costAccount;
		string stockAccount;
		string bankAccount;
		string taxDebitAccount;
		string taxCreditAccount;
		decimal taxAmount;
		decimal grossAmount;
		decimal otherAmount;
		decimal bankAmount;
		System.DateTime lineDate;
		string lineSerial;
		decimal debit;
		decimal credit;
		// Three type codes, each quoted by DocumentTypes.Quote and joined by a fixed separator,
		// are placed into the SQL between two fixed fragments.
		string typeList = DocumentTypes.Quote(StringTable.Get(1114680081)) + StringTable.Get(1114675228) + DocumentTypes.Quote(StringTable.Get(1114680130)) + StringTable.Get(1114675228) + DocumentTypes.Quote(StringTable.Get(1114679517));
		string result = StringTable.Get(1115418203);
		sql = StringTable.Get(1115418130) + typeList + StringTable.Get(1115418328);
		System.Data.DataTable rows = this._source.GetTable(sql);
		foreach (System.Data.DataRow row in rows.Rows)
		{
			docNo = ValueConverter.ToText(row[StringTable.Get(1114684745)]);
			docType = ValueConverter.ToText(row[StringTable.Get(1114687429)]);
			sql = StringTable.Get(1115418367);
			lines = null;
			writer.Begin(RecordWriter3.BatchAction.Query);
			writer.SetSql(sql);
			writer.AddParameter(StringTable.Get(1114684745), (object)docNo);
			// Stock lines are posted only when the lookup succeeds. The journal below is written
			// either way.
			if (writer.Run(ref lines) == 0 && lines != null)
			{
				foreach (System.Data.DataRow line in lines.Rows)
				{
					lineCode = ValueConverter.ToText(line[StringTable.Get(1114644440)]);
					lineDate = ValueConverter.ToDate(line[StringTable.Get(1114679850)]);
					lineType = ValueConverter.ToText(line[StringTable.Get(1114687429)]);
					lineAccount = ValueConverter.ToText(line[StringTable.Get(1114749296)]);
					item = ValueConverter.ToText(line[StringTable.Get(1114663214)]);
					quantity = ValueConverter.ToDecimal(line[StringTable.Get(1114679962)]);
					unit = ValueConverter.ToText(line[StringTable.Get(1114663403)]);
					lineWarehouse = ValueConverter.ToText(line[StringTable.Get(1115417612)]);
					lineSerial = ValueConverter.ToText(line[StringTable.Get(1115295113)]);
					// The net price is the line price minus what GetDiscount returns for that
					// price, the discount column and a text column. Example: price 100 with a
					// returned discount of 15 gives 85.
					decimal netPrice = ValueConverter.ToDecimal(line[StringTable.Get(1114663786)]) - this._pricing.GetDiscount(ValueConverter.ToDecimal(line[StringTable.Get(1114663786)]), ValueConverter.ToDecimal(line[StringTable.Get(1114760759)]), ValueConverter.ToText(line[StringTable.Get(1114773093)]));
					decimal listPrice = ValueConverter.ToDecimal(line[StringTable.Get(1114887407)]);
					decimal costPrice = ValueConverter.ToDecimal(line[StringTable.Get(1115417659)]);
					factor = ValueConverter.ToDecimal(line[StringTable.Get(1114959212)]);
					// Factor fallback as in PostAdjustedRows: first the stored value, then the
					// unit lookup, and finally 1 when both are zero or below.
					if (factor <= 0)
					{
						factor = this._pricing.GetUnitFactor(item, unit, 1, ref writer);
						if (factor <= 0)
						{
							factor = 1;
						}
					}
					if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Standard)
					{
						// For these two line types, Standard mode posts twice, the second time
						// keyed on the serial. All other types post once with the line date.
						if (lineType.Equals(StringTable.Get(1115390311)) || lineType.Equals(StringTable.Get(1114679517)))
						{
							this._pricing.PostLine(lineCode, docNo, lineSerial, lineType, lineWarehouse, lineAccount, item, quantity, unit, factor, ref writer);
							this._pricing.PostLine(lineSerial, string.Empty, item, quantity, unit, factor, ref writer);
						}
						else
						{
							this._pricing.PostLine(lineCode, docNo, lineDate, lineType, lineWarehouse, lineAccount, item, quantity, unit, factor, ref writer);
						}
					}
					else if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Extended)
					{
						if (lineType.Equals(StringTable.Get(1115390311)) || lineType.Equals(StringTable.Get(1114679517)))
						{
							string batch = ValueConverter.ToText(line[StringTable.Get(1115303027)]);
							this._pricing.PostLine(lineCode, docNo, batch, lineDate, lineType, lineAccount, ValueConverter.ToText(line[StringTable.Get(1114663214)]), ValueConverter.ToDecimal(line[StringTable.Get(1114698715)]), ValueConverter.ToText(line[StringTable.Get(1114663655)]), netPrice, listPrice, costPrice, ref writer);
						}
						else
						{
							this._pricing.PostLine(lineCode, docNo, lineAccount, lineWarehouse, item, quantity, unit, ref writer);
						}
					}
				}
			}
			journal = new JournalWriter3();
			journal.WriteHeader(docNo, ref writer);
			string settingAccount = journal.FindIisValue(StringTable.Get(1114688130));
			lineNo = 0;
			reference = ValueConverter.ToText(row[StringTable.Get(1114680024)]);
			docDate = ValueConverter.ToDate(row[StringTable.Get(1114679850)]);
			account = ValueConverter.ToText(row[StringTable.Get(1114749296)]);
			currency = ValueConverter.ToText(row[StringTable.Get(1114887335)]);
			rate = ValueConverter.ToDecimal(row[StringTable.Get(1114887345)]);
			string taxAccount = ValueConverter.ToText(row[StringTable.Get(1115417643)]);
			salesAccount = ValueConverter.ToText(row[StringTable.Get(1115417823)]);
			returnAccount = ValueConverter.ToText(row[StringTable.Get(1115417807)]);
			costAccount = ValueConverter.ToText(row[StringTable.Get(1115417843)]);
			stockAccount = ValueConverter.ToText(row[StringTable.Get(1115417831)]);
			cashAccount = ValueConverter.ToText(row[StringTable.Get(1115417738)]);
			bankAccount = ValueConverter.ToText(row[StringTable.Get(1114654508)]);
			string freightAccount = ValueConverter.ToText(row[StringTable.Get(1115417786)]);
			string serviceAccount = ValueConverter.ToText(row[StringTable.Get(1114771019)]);
			discountAccount = ValueConverter.ToText(row[StringTable.Get(1115417770)]);
			string roundingDebitAccount = ValueConverter.ToText(row[StringTable.Get(1115417948)]);
			roundingAccount = string.Empty;
			// Reading a column the source row does not have throws. The empty catch keeps the
			// default, so these columns are optional in the source table.
			try
			{
				roundingAccount = ValueConverter.ToText(row[StringTable.Get(1115417933)]);
			}
			catch (System.Exception)
			{
			}
			// A non-empty stored value is kept. An empty one, including a missing column, falls
			// back to the value FindIisValue returns for a fixed key.
			if (!roundingAccount.Equals(string.Empty))
			{
				roundingAccount = ValueConverter.ToText(row[StringTable.Get(1115417933)]);
			}
			else
			{
				roundingAccount = journal.FindIisValue(StringTable.Get(1114691550));
			}
			chequeAmount = 0;
			try
			{
				chequeAmount = ValueConverter.ToDecimal(row[StringTable.Get(1115077556)]);
			}
			catch (System.Exception)
			{
			}
			chequeKind = string.Empty;
			try
			{
				chequeKind = ValueConverter.ToText(row[StringTable.Get(1115077543)]);
			}
			catch (System.Exception)
			{
			}
			chequeAccount = string.Empty;
			// Only a failed read falls back to FindIisValue. A column that exists but is empty
			// leaves chequeAccount empty.
			try
			{
				chequeAccount = ValueConverter.ToText(row[StringTable.Get(1115417975)]);
			}
			catch (System.Exception)
			{
				chequeAccount = journal.FindIisValue(StringTable.Get(1114690070));
			}
			taxDebitAccount = ValueConverter.ToText(row[StringTable.Get(1115417880)]);
			taxCreditAccount = ValueConverter.ToText(row[StringTable.Get(1115417864)]);
			partnerAccount = StringTable.Get(1114675993);
			// When the flag column holds a boolean, partnerAccount becomes its lower-case text,
			// true or false. Otherwise the text column is used instead.
			if (ValueConverter.ToNullableBool(row[StringTable.Get(1115417916)]).HasValue)
			{
				partnerAccount = ValueConverter.ToBool(row[StringTable.Get(1115417916)]).ToString().ToLower();
			}
			else
			{
				partnerAccount = ValueConverter.ToText(row[StringTable.Get(1115417890)]);
			}
			taxAmount = ValueConverter.ToDecimal(row[StringTable.Get(1115346981)]);
			grossAmount = ValueConverter.ToDecimal(row[StringTable.Get(1114887345)]);
			netAmount = ValueConverter.ToDecimal(row[StringTable.Get(1115077488)]);
			otherAmount = ValueConverter.ToDecimal(row[StringTable.Get(1115077453)]);
			paidAmount = ValueConverter.ToDecimal(row[StringTable.Get(1115418057)]);
			decimal overpaid = 0;
			bankAmount = ValueConverter.ToDecimal(row[StringTable.Get(1114955536)]);
			decimal freightAmount = ValueConverter.ToDecimal(row[StringTable.Get(1115077413)]);
			decimal serviceAmount = ValueConverter.ToDecimal(row[StringTable.Get(1115077574)]);
			discountAmount = ValueConverter.ToDecimal(row[StringTable.Get(1115077525)]);
			totalAmount = ValueConverter.ToDecimal(row[StringTable.Get(1114982423)]);
			decimal roundingAmount = ValueConverter.ToDecimal(row[StringTable.Get(1115077605)]);
			tax1 = ValueConverter.ToDecimal(row[StringTable.Get(1115418104)]);
			tax2 = ValueConverter.ToDecimal(row[StringTable.Get(1115418102)]);
			tax3 = ValueConverter.ToDecimal(row[StringTable.Get(1115418084)]);
			tax4 = ValueConverter.ToDecimal(row[StringTable.Get(1115418002)]);
			decimal adjustmentAmount = 0;
			try
			{
				adjustmentAmount = ValueConverter.ToDecimal(row[StringTable.Get(1115077472)]);
			}
			catch (System.Exception)
			{
			}
			// Return-type documents take the reversed path: three PostReturnTaxEntries calls with
			// their own sides, one entry block, and then tax debit and credit lines for the sum of
			// the four tax amounts. Example: taxes 5, 3, 0 and 2 post 10 on each side.
			if (docType.Equals(StringTable.Get(1115390311)) || docType.Equals(StringTable.Get(1114679517)))
			{
				this.PostReturnTaxEntries(ref writer, docNo, reference, StringTable.Get(1114680627), StringTable.Get(1114675178), docDate, account, currency, rate, receivableAccount, ref lineNo);
				this.PostReturnTaxEntries(ref writer, docNo, reference, StringTable.Get(1114689329), StringTable.Get(1114675130), docDate, account, currency, rate, receivableAccount, ref lineNo);
				this.PostReturnTaxEntries(ref writer, docNo, reference, StringTable.Get(1114927692), StringTable.Get(1114675178), docDate, account, currency, rate, receivableAccount, ref lineNo);
				journal.WriteEntryLinesByMode(string.Empty, 0, string.Empty, ref lineNo, salesAccount, grossAmount, StringTable.Get(1114675178), 0, returnAccount, netAmount, StringTable.Get(1114675178), 0, partnerAccount, costAccount, StringTable.Get(1114675130), 0, stockAccount, otherAmount, StringTable.Get(1114675130), 0, cashAccount, paidAmount, StringTable.Get(1114675130), 0, bankAccount, bankAmount, StringTable.Get(1114675130), 0, discountAccount, discountAmount, StringTable.Get(1114675130), 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, docNo, StringTable.Get(1114674994), docDate, StringTable.Get(1114679482), reference, account, AppSettings.BaseCurrency, 1, JournalWriter3.KindStandard, docType, ref writer);
				lineNo++;
				journal.WriteDetailLinesA(taxDebitAccount, tax1 + tax2 + tax3 + tax4, StringTable.Get(1114675130), lineNo, docNo, StringTable.Get(1114674994), docDate, StringTable.Get(1114679482), reference, account, AppSettings.BaseCurrency, 1, JournalWriter3.KindStandard, string.Empty, ref writer);
				lineNo++;
				journal.WriteDetailLinesA(taxCreditAccount, tax1 + tax2 + tax3 + tax4, StringTable.Get(1114675178), lineNo, docNo, StringTable.Get(1114674994), docDate, StringTable.Get(1114679482), reference, account, AppSettings.BaseCurrency, 1, JournalWriter3.KindStandard, string.Empty, ref writer);
			}
			else
			{
				// The total is reduced by tax and discount before the overpayment check. Example:
				// total 120, tax 20, discount 10 gives 90; a payment of 100 then leaves an
				// overpayment of 10.
				totalAmount = totalAmount - taxAmount - discountAmount;
				if (paidAmount > totalAmount)
				{
					overpaid = paidAmount - totalAmount;
				}
				this.PostTaxEntries(ref writer, docNo, reference, StringTable.Get(1114680627), StringTable.Get(1114675130), docDate, account, currency, rate, receivableAccount, ref lineNo);
				this.PostTaxEntries(ref writer, docNo, reference, StringTable.Get(1114689329), StringTable.Get(1114675178), docDate, account, currency, rate, receivableAccount, ref lineNo);
				this.PostTaxEntries(ref writer, docNo, reference, StringTable.Get(1114927639), StringTable.Get(1114675130), docDate, account, currency, rate, receivableAccount, ref lineNo);
				this.PostTaxEntries(ref writer, docNo, reference, StringTable.Get(1114927692), StringTable.Get(1114675130), docDate, account, currency, rate, receivableAccount, ref lineNo);
				// The cash line receives paidAmount - overpaid, so the cash posted never exceeds
				// the reduced total. In the example above, 90 is posted.
				journal.WriteEntryLinesWithTax(taxAccount, taxAmount, StringTable.Get(1114675178), ref lineNo, salesAccount, grossAmount, StringTable.Get(1114675130), 0, returnAccount, netAmount, StringTable.Get(1114675178), 0, partnerAccount, costAccount, StringTable.Get(1114675130), 0, stockAccount, otherAmount, StringTable.Get(1114675178), 0, cashAccount, paidAmount - overpaid, StringTable.Get(1114675178), 0, bankAccount, bankAmount, StringTable.Get(1114675178), 0, freightAccount, freightAmount, StringTable.Get(1114675178), 0, serviceAccount, serviceAmount, StringTable.Get(1114675178), 0, discountAccount, discountAmount, StringTable.Get(1114675178), 0, settingAccount, netAmount, StringTable.Get(1114675130), 0, null, 0, null, 0, docNo, StringTable.Get(1114674994), docDate, StringTable.Get(1114679482), reference, account, AppSettings.BaseCurrency, 1, JournalWriter3.KindStandard, docType, ref writer);
				chequeTitle = LookUpPopulator.LookupTitle(StringTable.Get(1114680187));
				string bankTitle = LookUpPopulator.LookupTitle(StringTable.Get(1114650439));
				note = string.Empty;
				// lineNo moves up before each of the four detail lines, so they follow on from the
				// numbers the entry block left.
				lineNo++;
				journal.WriteDetailLinesA(roundingDebitAccount, roundingAmount, StringTable.Get(1114675178), lineNo, docNo, StringTable.Get(1114674994), docDate, StringTable.Get(1114679482), reference, account, AppSettings.BaseCurrency, 1, JournalWriter3.KindStandard, string.Empty, ref writer);
				lineNo++;
				journal.WriteDetailLinesA(roundingAccount, adjustmentAmount, StringTable.Get(1114675130), lineNo, docNo, StringTable.Get(1114674994), docDate, StringTable.Get(1114679482), reference, account, AppSettings.BaseCurrency, 1, JournalWriter3.KindStandard, string.Empty, ref writer);
				lineNo++;
				journal.WriteDetailLinesA(taxDebitAccount, tax1 + tax2 + tax3 + tax4, StringTable.Get(1114675178), lineNo, docNo, StringTable.Get(1114674994), docDate, StringTable.Get(1114679482), reference, account, AppSettings.BaseCurrency, 1, JournalWriter3.KindStandard, string.Empty, ref writer);
				lineNo++;
				journal.WriteDetailLinesA(taxCreditAccount, tax1 + tax2 + tax3 + tax4, StringTable.Get(1114675130), lineNo, docNo, StringTable.Get(1114674994), docDate, StringTable.Get(1114679482), reference, account, AppSettings.BaseCurrency, 1, JournalWriter3.KindStandard, string.Empty, ref writer);
				// Cheque lines are written only for a positive cheque amount and one of two
				// recognised kinds. Any other kind writes nothing.
				if (chequeAmount > 0)
				{
					if (chequeKind.Equals(StringTable.Get(1114680445)))
					{
						debit = 0;
						credit = 0;
						debit = chequeAmount;
						lineNo++;
						note = string.Empty;
						// The note is the cheque title only when ContainsIiwKey accepts the
						// account; otherwise it stays empty.
						if (journal.ContainsIiwKey(cashAccount))
						{
							note = chequeTitle;
						}
						journal.WriteRecord(lineNo, docNo, StringTable.Get(1114674994), docDate, StringTable.Get(1114679482), reference, cashAccount, StringTable.Get(1114675178), debit, credit, account, StringTable.Get(1114679479), 1, JournalWriter3.KindStandard, note, ref writer);
						debit = 0;
						credit = 0;
						lineNo++;
						note = string.Empty;
						if (journal.ContainsIiwKey(discountAccount))
						{
							note = chequeTitle;
						}
						journal.WriteRecord(lineNo, docNo, StringTable.Get(1114674994), docDate, StringTable.Get(1114679482), reference, discountAccount, StringTable.Get(1114675130), debit, credit, account, StringTable.Get(1114679479), 1, JournalWriter3.KindStandard, note, ref writer);
					}
					else if (chequeKind.Equals(StringTable.Get(1114674242)))
					{
						debit = 0;
						credit = 0;
						debit = chequeAmount;
						credit = 0;
						lineNo++;
						note = string.Empty;
						if (journal.ContainsIiwKey(cashAccount))
						{
							note = chequeTitle;
						}
						journal.WriteRecord(lineNo, docNo, StringTable.Get(1114674994), docDate, StringTable.Get(1114679482), reference, cashAccount, StringTable.Get(1114675178), debit, credit, account, StringTable.Get(1114679479), 1, JournalWriter3.KindStandard, note, ref writer);
						debit = 0;
						credit = chequeAmount;
						lineNo++;
						note = string.Empty;
						// This pair debits cashAccount and credits chequeAccount with the same
						// cheque amount. The credit line's note uses the bank title.
						if (journal.ContainsIiwKey(chequeAccount))
						{
							note = bankTitle;
						}
						journal.WriteRecord(lineNo, docNo, StringTable.Get(1114674994), docDate, StringTable.Get(1114679482), reference, chequeAccount, StringTable.Get(1114675130), debit, credit, account, StringTable.Get(1114679479), 1, JournalWriter3.KindStandard, note, ref writer);
					}
				}
			}
		}
		return result;
	}
	/// <summary>
	/// For each document of one type, writes a header and, when its tax amount is positive, one
	/// entry block. The block posts the tax account and the cash account with that amount, along
	/// with the setting and partner accounts. lineNo restarts at 0 for each document. The rate is
	/// read as a whole number, and the currency comes from its own column.
	/// </summary>
	public string ExportTaxLines(ref RecordWriter3 writer, string batchNo, ref int counter)
	{
		JournalWriter3 journal;
		decimal amount;
		string partnerAccount;
		string docNo;
		string typeList = DocumentTypes.Quote(StringTable.Get(1114679971));
		string result = StringTable.Get(1115417984);
		string sql = StringTable.Get(1115417155) + typeList + StringTable.Get(1115417103);
		System.Data.DataTable rows = this._source.GetTable(sql);
		foreach (System.Data.DataRow row in rows.Rows)
		{
			docNo = ValueConverter.ToText(row[StringTable.Get(1114684745)]);
			string docType = ValueConverter.ToText(row[StringTable.Get(1114687429)]);
			journal = new JournalWriter3();
			journal.WriteHeader(docNo, ref writer);
			System.DateTime date = ValueConverter.ToDate(row[StringTable.Get(1114679850)]);
			amount = ValueConverter.ToDecimal(row[StringTable.Get(1115346981)]);
			string taxAccount = ValueConverter.ToText(row[StringTable.Get(1115417643)]);
			string settingAccount = journal.FindIisValue(StringTable.Get(1114691280));
			partnerAccount = StringTable.Get(1114675993);
			// Same partner rule as in ExportProfitLines: a boolean flag gives true or false,
			// otherwise the text column is used.
			if (ValueConverter.ToNullableBool(row[StringTable.Get(1115417916)]).HasValue)
			{
				partnerAccount = ValueConverter.ToBool(row[StringTable.Get(1115417916)]).ToString().ToLower();
			}
			else
			{
				partnerAccount = ValueConverter.ToText(row[StringTable.Get(1115417890)]);
			}
			string partnerSetting = journal.FindIisValue(StringTable.Get(1114690989));
			string cashAccount = ValueConverter.ToText(row[StringTable.Get(1115417305)]);
			string reference = ValueConverter.ToText(row[StringTable.Get(1114680024)]);
			string account = ValueConverter.ToText(row[StringTable.Get(1114749296)]);
			string currency = ValueConverter.ToText(row[StringTable.Get(1114681173)]);
			int rate = ValueConverter.ToInt(row[StringTable.Get(1114680047)]);
			// A tax amount of zero or less writes only the header for that document.
			if (amount > 0)
			{
				int lineNo = 0;
				journal.WriteEntryLinesByMode(taxAccount, amount, StringTable.Get(1114675130), ref lineNo, string.Empty, 0, string.Empty, 0, settingAccount, 0, StringTable.Get(1114675130), 0, partnerAccount, partnerSetting, StringTable.Get(1114675178), 0, string.Empty, 0, string.Empty, 0, cashAccount, amount, StringTable.Get(1114675178), 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, docNo, StringTable.Get(1114674994), date, StringTable.Get(1114679482), reference, account, currency, rate, JournalWriter3.KindStandard, docType, ref writer);
			}
		}
		return result;
	}
	/// <summary>
	/// For each document of two types, posts its stock lines by posting mode and then writes tax
	/// entries and one entry block. The overpayment is worked out against the total less tax and
	/// discount, while totalAmount itself is left unchanged. Example: total 110, tax 10, discount 0
	/// and paid 120 give an overpayment of 20, so 100 goes to the cash line.
	/// </summary>
	public string ExportDepreciation(ref RecordWriter3 writer, string receivableAccount, ref int counter)
	{
		string docNo;
		string reference;
		System.DateTime date;
		string account;
		string currency;
		decimal rate;
		string sql;
		string partnerAccount;
		decimal paidAmount;
		System.Data.DataTable lines;
		decimal taxAmount;
		decimal discountAmount;
		decimal totalAmount;
		string typeList = DocumentTypes.Quote(StringTable.Get(1114680081)) + StringTable.Get(1114675228) + DocumentTypes.Quote(StringTable.Get(1114680130));
		string result = StringTable.Get(1115417289);
		sql = StringTable.Get(1115418130) + typeList + StringTable.Get(1114675220);
		System.Data.DataTable rows = this._source.GetTable(sql);
		foreach (System.Data.DataRow row in rows.Rows)
		{
			docNo = ValueConverter.ToText(row[StringTable.Get(1114684745)]);
			string docType = ValueConverter.ToText(row[StringTable.Get(1114687429)]);
			sql = StringTable.Get(1115417233);
			lines = null;
			writer.Begin(RecordWriter3.BatchAction.Query);
			writer.SetSql(sql);
			writer.AddParameter(StringTable.Get(1114684745), (object)docNo);
			// Lines are posted only after a successful lookup, and the journal is written whatever
			// the result.
			if (writer.Run(ref lines) == 0 && lines != null)
			{
				foreach (System.Data.DataRow line in lines.Rows)
				{
					string lineCode = ValueConverter.ToText(line[StringTable.Get(1114644440)]);
					System.DateTime lineDate = ValueConverter.ToDate(line[StringTable.Get(1114679850)]);
					string lineType = ValueConverter.ToText(line[StringTable.Get(1114687429)]);
					string lineAccount = ValueConverter.ToText(line[StringTable.Get(1114749296)]);
					string item = ValueConverter.ToText(line[StringTable.Get(1114663214)]);
					decimal quantity = ValueConverter.ToDecimal(line[StringTable.Get(1114679962)]);
					string unit = ValueConverter.ToText(line[StringTable.Get(1114663403)]);
					string warehouse = ValueConverter.ToText(line[StringTable.Get(1115417612)]);
					decimal factor = ValueConverter.ToDecimal(line[StringTable.Get(1114959212)]);
					if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Standard)
					{
						this._pricing.PostLine(lineCode, docNo, lineDate, lineType, warehouse, lineAccount, item, quantity, unit, factor, ref writer);
					}
					else if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Extended)
					{
						this._pricing.PostLine(lineCode, docNo, lineAccount, warehouse, item, quantity, unit, ref writer);
					}
				}
			}
			JournalWriter3 journal = new JournalWriter3();
			journal.WriteHeader(docNo, ref writer);
			int lineNo = 0;
			reference = ValueConverter.ToText(row[StringTable.Get(1114680024)]);
			date = ValueConverter.ToDate(row[StringTable.Get(1114679850)]);
			account = ValueConverter.ToText(row[StringTable.Get(1114749296)]);
			currency = ValueConverter.ToText(row[StringTable.Get(1114887335)]);
			rate = ValueConverter.ToDecimal(row[StringTable.Get(1114887345)]);
			string taxAccount = ValueConverter.ToText(row[StringTable.Get(1115417643)]);
			string salesAccount = ValueConverter.ToText(row[StringTable.Get(1115417823)]);
			string returnAccount = ValueConverter.ToText(row[StringTable.Get(1115417807)]);
			string costAccount = ValueConverter.ToText(row[StringTable.Get(1115417843)]);
			string stockAccount = ValueConverter.ToText(row[StringTable.Get(1115417831)]);
			string cashAccount = ValueConverter.ToText(row[StringTable.Get(1115417738)]);
			string bankAccount = ValueConverter.ToText(row[StringTable.Get(1114654508)]);
			string freightAccount = ValueConverter.ToText(row[StringTable.Get(1115417786)]);
			string serviceAccount = ValueConverter.ToText(row[StringTable.Get(1114771019)]);
			string discountAccount = ValueConverter.ToText(row[StringTable.Get(1115417770)]);
			partnerAccount = StringTable.Get(1114675993);
			if (ValueConverter.ToNullableBool(row[StringTable.Get(1115417916)]).HasValue)
			{
				partnerAccount = ValueConverter.ToBool(row[StringTable.Get(1115417916)]).ToString().ToLower();
			}
			else
			{
				partnerAccount = ValueConverter.ToText(row[StringTable.Get(1115417890)]);
			}
			taxAmount = ValueConverter.ToDecimal(row[StringTable.Get(1115346981)]);
			decimal grossAmount = ValueConverter.ToDecimal(row[StringTable.Get(1114887345)]);
			decimal netAmount = ValueConverter.ToDecimal(row[StringTable.Get(1115077488)]);
			decimal otherAmount = ValueConverter.ToDecimal(row[StringTable.Get(1115077453)]);
			paidAmount = ValueConverter.ToDecimal(row[StringTable.Get(1115418057)]);
			decimal overpaid = 0;
			decimal bankAmount = ValueConverter.ToDecimal(row[StringTable.Get(1114955536)]);
			decimal freightAmount = ValueConverter.ToDecimal(row[StringTable.Get(1115077413)]);
			decimal serviceAmount = ValueConverter.ToDecimal(row[StringTable.Get(1115077574)]);
			discountAmount = ValueConverter.ToDecimal(row[StringTable.Get(1115077525)]);
			totalAmount = ValueConverter.ToDecimal(row[StringTable.Get(1114982423)]);
			if (paidAmount > totalAmount - taxAmount - discountAmount)
			{
				overpaid = paidAmount - (totalAmount - taxAmount - discountAmount);
			}
			// Four PostTaxEntries calls share lineNo, so their lines are numbered in sequence
			// before the entry block continues the count.
			this.PostTaxEntries(ref writer, docNo, reference, StringTable.Get(1114680627), StringTable.Get(1114675130), date, account, currency, rate, receivableAccount, ref lineNo);
			this.PostTaxEntries(ref writer, docNo, reference, StringTable.Get(1114689329), StringTable.Get(1114675178), date, account, currency, rate, receivableAccount, ref lineNo);
			this.PostTaxEntries(ref writer, docNo, reference, StringTable.Get(1114927639), StringTable.Get(1114675130), date, account, currency, rate, receivableAccount, ref lineNo);
			this.PostTaxEntries(ref writer, docNo, reference, StringTable.Get(1114927692), StringTable.Get(1114675130), date, account, currency, rate, receivableAccount, ref lineNo);
			journal.WriteEntryLinesByMode(taxAccount, taxAmount, StringTable.Get(1114675178), ref lineNo, salesAccount, grossAmount, StringTable.Get(1114675130), 0, returnAccount, netAmount, StringTable.Get(1114675130), 0, partnerAccount, costAccount, StringTable.Get(1114675178), 0, stockAccount, otherAmount, StringTable.Get(1114675178), 0, cashAccount, paidAmount - overpaid, StringTable.Get(1114675178), 0, bankAccount, bankAmount, StringTable.Get(1114675178), 0, freightAccount, freightAmount, StringTable.Get(1114675178), 0, serviceAccount, serviceAmount, StringTable.Get(1114675178), 0, discountAccount, discountAmount, StringTable.Get(1114675178), 0, string.Empty, 0, string.Empty, 0, docNo, StringTable.Get(1114674994), date, StringTable.Get(1114679482), reference, account, AppSettings.BaseCurrency, 1, JournalWriter3.KindStandard, docType, ref writer);
		}
		return result;
	}
	/// <summary>
	/// For each source row, looks up its lines by document and code and handles each line by the
	/// sign of its quantity. A positive quantity is posted at cost with no discounts, and a
	/// negative one at its absolute value; a zero quantity does nothing. Each posted line then gets
	/// its own journal header under the code, and PostProvisionEntries writes it with a side that
	/// depends on the sign. lineNo restarts at 0 for every line.
	/// </summary>
	public string ExportProvisions(ref RecordWriter3 writer, string batchNo, ref int counter)
	{
		string code;
		decimal quantity;
		System.DateTime date;
		string item;
		string docType;
		string reference;
		string lineAccount;
		string unit;
		string description;
		string direction;
		string sql;
		string docNo;
		decimal factor;
		decimal price;
		string lineCode;
		System.Data.DataTable lines;
		string lineType;
		string account;
		string serial;
		decimal firstDiscount;
		decimal secondDiscount;
		string result = StringTable.Get(1115417523);
		sql = StringTable.Get(1115416689);
		System.Data.DataTable rows = this._source.GetTable(sql);
		foreach (System.Data.DataRow row in rows.Rows)
		{
			docNo = ValueConverter.ToText(row[StringTable.Get(1115289139)]);
			code = ValueConverter.ToText(row[StringTable.Get(1114644440)]);
			docType = StringTable.Get(1114925504);
			sql = StringTable.Get(1115416580);
			lines = null;
			writer.Begin(RecordWriter3.BatchAction.Query);
			writer.SetSql(sql);
			writer.AddParameter(StringTable.Get(1114684745), (object)docNo);
			writer.AddParameter(StringTable.Get(1114644440), (object)code);
			if (writer.Run(ref lines) == 0 && lines != null)
			{
				foreach (System.Data.DataRow line in lines.Rows)
				{
					decimal oldPrice;
					decimal newPrice;
					decimal cost;
					int lineNo = 0;
					date = ValueConverter.ToDate(line[StringTable.Get(1114679850)]);
					lineType = ValueConverter.ToText(line[StringTable.Get(1114687429)]);
					reference = ValueConverter.ToText(line[StringTable.Get(1115289139)]);
					account = ValueConverter.ToText(line[StringTable.Get(1114681232)]);
					lineAccount = ValueConverter.ToText(line[StringTable.Get(1114749296)]);
					item = ValueConverter.ToText(line[StringTable.Get(1114663214)]);
					unit = ValueConverter.ToText(line[StringTable.Get(1114663403)]);
					ValueConverter.ToText(line[StringTable.Get(1114644440)]);
					quantity = ValueConverter.ToDecimal(line[StringTable.Get(1114928501)]);
					oldPrice = ValueConverter.ToDecimal(line[StringTable.Get(1114928454)]);
					newPrice = ValueConverter.ToDecimal(line[StringTable.Get(1114928469)]);
					cost = ValueConverter.ToDecimal(line[StringTable.Get(1114666594)]);
					ValueConverter.ToDecimal(line[StringTable.Get(1114745477)]);
					serial = ValueConverter.ToText(line[StringTable.Get(1115416917)]);
					factor = 1;
					// The description is a fixed prefix, the item, a separator and the reference,
					// with a separator and the serial added when the serial is not empty.
					description = StringTable.Get(1114928405) + item + StringTable.Get(1114928388) + reference;
					if (!serial.Equals(string.Empty))
					{
						description = description + StringTable.Get(1114680792) + serial;
					}
					direction = string.Empty;
					// direction is set only when the old and new prices differ. A positive
					// quantity picks one value, a negative quantity the other, and equal prices
					// leave it empty.
					if (oldPrice != newPrice)
					{
						if (quantity > 0)
						{
							direction = StringTable.Get(1114640298);
						}
						else if (quantity < 0)
						{
							direction = StringTable.Get(1114639730);
						}
					}
					if (quantity > 0)
					{
						price = cost;
						firstDiscount = 0;
						secondDiscount = 0;
						lineCode = code;
						if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Standard)
						{
							// In Standard mode, a code with no match in the checked table has its
							// postings cleared with PostingKind.Insert and is then posted. A code
							// that already has a match goes through RepostLine instead.
							if (this._scripts.CountMatches(StringTable.Get(1114887505), code, StringTable.Get(1115335981)) == 0)
							{
								this._pricing.ClearPostings(code, docNo, docType, PriceCalculator3.PostingKind.Insert, ref writer);
								this._pricing.PostLine(lineCode, reference, date, docType, lineAccount, item, quantity, unit, price, firstDiscount, secondDiscount, factor, ref writer);
							}
							else
							{
								this._pricing.RepostLine(lineCode, docNo, date, docType, lineAccount, item, quantity, unit, price, firstDiscount, secondDiscount, factor, ref writer);
							}
						}
						else if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Extended)
						{
							this._pricing.PostLine(lineCode, reference, date, docType, lineAccount, item, quantity, unit, price, firstDiscount, secondDiscount, ref writer);
						}
						JournalWriter3 journal = new JournalWriter3();
						journal.WriteHeader(code, ref writer);
						this.PostProvisionEntries(ref writer, code, description, account, StringTable.Get(1114680627), StringTable.Get(1114675178), direction, date, ref lineNo);
					}
					else if (quantity < 0)
					{
						lineCode = code;
						if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Standard)
						{
							// The quantity is made positive before posting, so the sign shows only
							// in the journal side passed below.
							this._pricing.PostLine(lineCode, reference, date, docType, lineType, lineAccount, item, System.Math.Abs(quantity), unit, factor, ref writer);
						}
						else if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Extended)
						{
							this._pricing.PostLine(lineCode, reference, lineAccount, lineType, item, System.Math.Abs(quantity), unit, ref writer);
						}
						JournalWriter3 journal = new JournalWriter3();
						journal.WriteHeader(code, ref writer);
						this.PostProvisionEntries(ref writer, code, description, account, StringTable.Get(1114680627), StringTable.Get(1114675130), direction, date, ref lineNo);
					}
				}
			}
		}
		return result;
	}
	/// <summary>
	/// For documents of one type, posts stock lines by posting mode, then writes three
	/// PostReturnTaxEntries calls and one entry block for the document. The steps match the return
	/// branch of ExportProfitLines, apart from the extra tax debit and credit lines.
	/// </summary>
	public string ExportAccruals(ref RecordWriter3 writer, string receivableAccount, ref int counter)
	{
		string docNo;
		string reference;
		System.DateTime date;
		string account;
		string sql;
		string currency;
		decimal rate;
		string partnerAccount;
		System.Data.DataTable lines;
		string typeList = DocumentTypes.Quote(StringTable.Get(1114679517));
		string result = StringTable.Get(1115416952);
		sql = StringTable.Get(1115418130) + typeList + StringTable.Get(1114675220);
		System.Data.DataTable rows = this._source.GetTable(sql);
		foreach (System.Data.DataRow row in rows.Rows)
		{
			docNo = ValueConverter.ToText(row[StringTable.Get(1114684745)]);
			string docType = ValueConverter.ToText(row[StringTable.Get(1114687429)]);
			sql = StringTable.Get(1115416833);
			lines = null;
			writer.Begin(RecordWriter3.BatchAction.Query);
			writer.SetSql(sql);
			writer.AddParameter(StringTable.Get(1114684745), (object)docNo);
			if (writer.Run(ref lines) == 0 && lines != null)
			{
				foreach (System.Data.DataRow line in lines.Rows)
				{
					string lineCode = ValueConverter.ToText(line[StringTable.Get(1114644440)]);
					string lineSerial = ValueConverter.ToText(line[StringTable.Get(1115295113)]);
					System.DateTime lineDate = ValueConverter.ToDate(line[StringTable.Get(1114679850)]);
					string lineType = ValueConverter.ToText(line[StringTable.Get(1114687429)]);
					string lineAccount = ValueConverter.ToText(line[StringTable.Get(1114749296)]);
					string item = ValueConverter.ToText(line[StringTable.Get(1114663214)]);
					decimal quantity = ValueConverter.ToDecimal(line[StringTable.Get(1114679962)]);
					string unit = ValueConverter.ToText(line[StringTable.Get(1114663403)]);
					string warehouse = ValueConverter.ToText(line[StringTable.Get(1115417612)]);
					// The discount here is computed with a null third argument, where
					// ExportProfitLines passes a text column.
					decimal netPrice = ValueConverter.ToDecimal(line[StringTable.Get(1114663786)]) - this._pricing.GetDiscount(ValueConverter.ToDecimal(line[StringTable.Get(1114663786)]), ValueConverter.ToDecimal(line[StringTable.Get(1114760759)]), null);
					decimal listPrice = ValueConverter.ToDecimal(line[StringTable.Get(1114887407)]);
					decimal costPrice = ValueConverter.ToDecimal(line[StringTable.Get(1115417659)]);
					decimal factor = ValueConverter.ToDecimal(line[StringTable.Get(1114959212)]);
					if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Standard)
					{
						this._pricing.PostLine(lineCode, docNo, lineSerial, lineType, warehouse, lineAccount, item, quantity, unit, factor, ref writer);
						this._pricing.PostLine(lineSerial, string.Empty, item, quantity, unit, factor, ref writer);
					}
					else if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Extended)
					{
						string batch = ValueConverter.ToText(line[StringTable.Get(1115303027)]);
						this._pricing.PostLine(lineCode, docNo, batch, lineDate, lineType, lineAccount, ValueConverter.ToText(line[StringTable.Get(1114663214)]), ValueConverter.ToDecimal(line[StringTable.Get(1114698715)]), ValueConverter.ToText(line[StringTable.Get(1114663655)]), netPrice, listPrice, costPrice, ref writer);
					}
				}
			}
			JournalWriter3 journal = new JournalWriter3();
			journal.WriteHeader(docNo, ref writer);
			int lineNo = 0;
			reference = ValueConverter.ToText(row[StringTable.Get(1114680024)]);
			date = ValueConverter.ToDate(row[StringTable.Get(1114679850)]);
			account = ValueConverter.ToText(row[StringTable.Get(1114749296)]);
			currency = ValueConverter.ToText(row[StringTable.Get(1114887335)]);
			rate = ValueConverter.ToDecimal(row[StringTable.Get(1114887345)]);
			ValueConverter.ToText(row[StringTable.Get(1115417643)]);
			string salesAccount = ValueConverter.ToText(row[StringTable.Get(1115417823)]);
			string returnAccount = ValueConverter.ToText(row[StringTable.Get(1115417807)]);
			string costAccount = ValueConverter.ToText(row[StringTable.Get(1115417843)]);
			string stockAccount = ValueConverter.ToText(row[StringTable.Get(1115417831)]);
			string cashAccount = ValueConverter.ToText(row[StringTable.Get(1115417738)]);
			string bankAccount = ValueConverter.ToText(row[StringTable.Get(1114654508)]);
			ValueConverter.ToText(row[StringTable.Get(1115417786)]);
			ValueConverter.ToText(row[StringTable.Get(1114771019)]);
			string discountAccount = ValueConverter.ToText(row[StringTable.Get(1115417770)]);
			partnerAccount = StringTable.Get(1114675993);
			if (ValueConverter.ToNullableBool(row[StringTable.Get(1115417916)]).HasValue)
			{
				partnerAccount = ValueConverter.ToBool(row[StringTable.Get(1115417916)]).ToString().ToLower();
			}
			else
			{
				partnerAccount = ValueConverter.ToText(row[StringTable.Get(1115417890)]);
			}
			ValueConverter.ToDecimal(row[StringTable.Get(1115346981)]);
			decimal grossAmount = ValueConverter.ToDecimal(row[StringTable.Get(1114887345)]);
			decimal netAmount = ValueConverter.ToDecimal(row[StringTable.Get(1115077488)]);
			decimal otherAmount = ValueConverter.ToDecimal(row[StringTable.Get(1115077453)]);
			decimal paidAmount = ValueConverter.ToDecimal(row[StringTable.Get(1115418057)]);
			decimal bankAmount = ValueConverter.ToDecimal(row[StringTable.Get(1114955536)]);
			ValueConverter.ToDecimal(row[StringTable.Get(1115077413)]);
			ValueConverter.ToDecimal(row[StringTable.Get(1115077574)]);
			decimal discountAmount = ValueConverter.ToDecimal(row[StringTable.Get(1115077525)]);
			ValueConverter.ToDecimal(row[StringTable.Get(1114982423)]);
			this.PostReturnTaxEntries(ref writer, docNo, reference, StringTable.Get(1114680627), StringTable.Get(1114675178), date, account, currency, rate, receivableAccount, ref lineNo);
			this.PostReturnTaxEntries(ref writer, docNo, reference, StringTable.Get(1114689329), StringTable.Get(1114675130), date, account, currency, rate, receivableAccount, ref lineNo);
			this.PostReturnTaxEntries(ref writer, docNo, reference, StringTable.Get(1114927692), StringTable.Get(1114675178), date, account, currency, rate, receivableAccount, ref lineNo);
			journal.WriteEntryLinesByMode(string.Empty, 0, string.Empty, ref lineNo, salesAccount, grossAmount, StringTable.Get(1114675178), 0, returnAccount, netAmount, StringTable.Get(1114675178), 0, partnerAccount, costAccount, StringTable.Get(1114675130), 0, stockAccount, otherAmount, StringTable.Get(1114675130), 0, cashAccount, paidAmount, StringTable.Get(1114675130), 0, bankAccount, bankAmount, StringTable.Get(1114675130), 0, discountAccount, discountAmount, StringTable.Get(1114675130), 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, docNo, StringTable.Get(1114674994), date, StringTable.Get(1114679482), reference, account, AppSettings.BaseCurrency, 1, JournalWriter3.KindStandard, docType, ref writer);
		}
		return result;
	}
	/// <summary>
	/// Selects a source table and key column from kind; a kind outside the five leaves both empty.
	/// It then queries that table for the document and writes one detail line per qualifying row,
	/// moving the caller's lineNo up before each. For two kinds the amount comes from
	/// GetLineAmount, and for one of them the account is replaced by receivableAccount. Other kinds
	/// use the row's stored amount when positive. A failed query writes nothing.
	/// </summary>
	void PostTaxEntries(ref RecordWriter3 writer, string docNo, string reference, string kind, string side, System.DateTime date, string account, string currency, decimal rate, string receivableAccount, ref int lineNo)
	{
		string sourceTable = string.Empty;
		string keyColumn = string.Empty;
		string docKey;
		string sql;
		decimal amount;
		string lineAccount;
		decimal taxRate;
		string taxType;
		decimal lineAmount;
		decimal taxAmount;
		JournalWriter3 journal = new JournalWriter3();
		if (kind.Equals(StringTable.Get(1114689329)))
		{
			sourceTable = StringTable.Get(1114928521);
			keyColumn = StringTable.Get(1114928560);
		}
		else if (kind.Equals(StringTable.Get(1114680627)))
		{
			sourceTable = StringTable.Get(1114928558);
			keyColumn = StringTable.Get(1114928560);
		}
		else if (kind.Equals(StringTable.Get(1114927692)))
		{
			sourceTable = StringTable.Get(1114927687);
			keyColumn = StringTable.Get(1114927717);
		}
		else if (kind.Equals(StringTable.Get(1114927639)))
		{
			sourceTable = StringTable.Get(1114927618);
			keyColumn = StringTable.Get(1114927658);
		}
		else if (kind.Equals(StringTable.Get(1114927652)))
		{
			sourceTable = StringTable.Get(1114927825);
			keyColumn = StringTable.Get(1114927857);
		}
		docKey = docNo;
		// Two kinds use one SQL shape and the rest another. sourceTable appears twice in each
		// shape and keyColumn once.
		if (kind.Equals(StringTable.Get(1114927692)) || kind.Equals(StringTable.Get(1114927639)))
		{
			sql = StringTable.Get(1115420389) + sourceTable + StringTable.Get(1115420474) + keyColumn + StringTable.Get(1115419750) + sourceTable;
		}
		else
		{
			sql = StringTable.Get(1115419865) + sourceTable + StringTable.Get(1115419818) + keyColumn + StringTable.Get(1115420145) + sourceTable;
		}
		lineAmount = 0;
		System.Data.DataTable lines = null;
		writer.Begin(RecordWriter3.BatchAction.Query);
		writer.SetSql(sql);
		writer.AddParameter(StringTable.Get(1114679816), (object)docKey);
		if (writer.Run(ref lines) > 0)
		{
			return;
		}
		foreach (System.Data.DataRow line in lines.Rows)
		{
			amount = ValueConverter.ToDecimal(line[StringTable.Get(1114927170)]);
			lineAccount = ValueConverter.ToText(line[StringTable.Get(1114927217)]);
			// For these two kinds the stored amount is ignored; only a positive GetLineAmount
			// result is posted.
			if (kind.Equals(StringTable.Get(1114689329)) || kind.Equals(StringTable.Get(1114680627)))
			{
				lineAmount = this._pricing.GetLineAmount(docKey, AppSettings.BaseCurrency, 1, lineAccount, kind, ref writer);
				if (lineAmount > 0)
				{
					if (kind.Equals(StringTable.Get(1114680627)))
					{
						lineAccount = receivableAccount;
					}
					lineNo = lineNo + 1;
					journal.WriteDetailLinesA(lineAccount, lineAmount, side, lineNo, docKey, StringTable.Get(1114674994), date, StringTable.Get(1114679482), reference, account, AppSettings.BaseCurrency, 1, JournalWriter3.KindStandard, string.Empty, ref writer);
				}
			}
			else if (amount > 0)
			{
				// For one kind in one currency, the tax is computed from the stored amount and
				// rate, the amount is rounded with Math.Round's default midpoint-to-even rule, and
				// the tax is then subtracted when the rate is positive. Example: 118 with a tax of
				// 18 posts 100.
				if (kind.Equals(StringTable.Get(1114927692)) && currency.Equals(StringTable.Get(1115022791)))
				{
					taxRate = ValueConverter.ToDecimal(line[StringTable.Get(1114887345)]);
					taxType = ValueConverter.ToText(line[StringTable.Get(1115420042)]);
					taxAmount = this._pricing.GetTaxAmount(amount, taxRate, taxType);
					amount = System.Math.Round(amount, AppSettings.AmountDecimals);
					if (taxRate > 0)
					{
						amount -= taxAmount;
					}
				}
				lineNo = lineNo + 1;
				journal.WriteDetailLinesA(lineAccount, amount, side, lineNo, docKey, StringTable.Get(1114674994), date, StringTable.Get(1114679482), reference, account, AppSettings.BaseCurrency, 1, JournalWriter3.KindStandard, string.Empty, ref writer);
			}
		}
	}
	/// <summary>
	/// Selects the source table and key column from kind, and a filter and title from direction,
	/// then queries the document's lines. Each positive line, rounded away from zero, is written on
	/// the given side. The total of all rounded amounts is then written once to account on the
	/// opposite side, when that total is positive. Example, with two decimals: 10.005 becomes
	/// 10.01, and with 5 the balancing line is 15.01.
	/// </summary>
	void PostProvisionEntries(ref RecordWriter3 writer, string docNo, string reference, string account, string kind, string side, string direction, System.DateTime date, ref int lineNo)
	{
		string sourceTable = string.Empty;
		string keyColumn = string.Empty;
		decimal amount;
		decimal total = 0;
		string lineAccount = string.Empty;
		string lineCurrency = string.Empty;
		string filter;
		string title;
		string note = string.Empty;
		string docKey;
		string sql;
		JournalWriter3 journal = new JournalWriter3();
		if (kind.Equals(StringTable.Get(1114689329)))
		{
			sourceTable = StringTable.Get(1114928521);
			keyColumn = StringTable.Get(1114928560);
		}
		else if (kind.Equals(StringTable.Get(1114680627)))
		{
			sourceTable = StringTable.Get(1114928558);
			keyColumn = StringTable.Get(1114928560);
		}
		else if (kind.Equals(StringTable.Get(1114927692)))
		{
			sourceTable = StringTable.Get(1114927687);
			keyColumn = StringTable.Get(1114927717);
		}
		else if (kind.Equals(StringTable.Get(1114927639)))
		{
			sourceTable = StringTable.Get(1114927618);
			keyColumn = StringTable.Get(1114927658);
		}
		else if (kind.Equals(StringTable.Get(1114927652)))
		{
			sourceTable = StringTable.Get(1114927825);
			keyColumn = StringTable.Get(1114927857);
		}
		// Only one direction value picks the first filter and title. Every other value, the empty
		// direction included, picks the second.
		if (direction.Equals(StringTable.Get(1114640298)))
		{
			filter = StringTable.Get(1114927855);
			title = LookUpPopulator.LookupTitle(StringTable.Get(1114680214));
		}
		else
		{
			filter = StringTable.Get(1114927770);
			title = LookUpPopulator.LookupTitle(StringTable.Get(1114680241));
		}
		// The balancing line carries the title as its note only when ContainsIiwKey accepts
		// account.
		if (journal.ContainsIiwKey(account))
		{
			note = title;
		}
		docKey = docNo;
		sql = StringTable.Get(1115420089) + sourceTable + StringTable.Get(1114927938) + keyColumn + StringTable.Get(1114928018) + filter + StringTable.Get(1115419153) + sourceTable;
		System.Data.DataTable lines = null;
		writer.Begin(RecordWriter3.BatchAction.Query);
		writer.SetSql(sql);
		writer.AddParameter(StringTable.Get(1114679816), (object)docKey);
		if (writer.Run(ref lines) > 0)
		{
			return;
		}
		foreach (System.Data.DataRow line in lines.Rows)
		{
			amount = ValueConverter.ToDecimal(line[StringTable.Get(1114927170)]);
			amount = System.Math.Round(amount, AppSettings.AmountDecimals, System.MidpointRounding.AwayFromZero);
			lineAccount = ValueConverter.ToText(line[StringTable.Get(1114927217)]);
			lineCurrency = ValueConverter.ToText(line[StringTable.Get(1114749296)]);
			if (amount > 0)
			{
				if (kind.Equals(StringTable.Get(1114680627)))
				{
					// For this kind the line's account is replaced by the value QueryRelatedString
					// returns for the line's value.
					lineAccount = journal.QueryRelatedString(lineCurrency);
				}
				lineNo = lineNo + 1;
				journal.WriteDetailLinesA(lineAccount, amount, side, lineNo, docKey, StringTable.Get(1114674994), date, StringTable.Get(1114679482), reference, lineCurrency, StringTable.Get(1114679479), 1, JournalWriter3.KindOpening, string.Empty, ref writer);
			}
			// Every rounded amount is added, including those at zero or below that were not
			// written, so negative lines lower the balancing total.
			total += amount;
		}
		// The side is flipped between the two fixed values, so the balancing line always sits
		// opposite the detail lines.
		if (side.Equals(StringTable.Get(1114675178)))
		{
			side = StringTable.Get(1114675130);
		}
		else
		{
			side = StringTable.Get(1114675178);
		}
		if (total > 0)
		{
			lineNo = lineNo + 1;
			// The balancing line uses the value read from the last row, and an empty value when
			// there were no rows.
			journal.WriteDetailLinesA(account, total, side, lineNo, docKey, StringTable.Get(1114674994), date, StringTable.Get(1114679482), reference, lineCurrency, StringTable.Get(1114679479), 1, JournalWriter3.KindOpening, note, ref writer);
		}
	}
	/// <summary>
	/// Follows the same steps as PostTaxEntries: kind to table and key, a query by document, and
	/// one detail line per qualifying row, numbered through the caller's lineNo. For the two
	/// computed kinds the amount comes from GetAdjustedLineAmount. The caller passes sides opposite
	/// to those used on the non-return path.
	/// </summary>
	void PostReturnTaxEntries(ref RecordWriter3 writer, string docNo, string reference, string kind, string side, System.DateTime date, string account, string currency, decimal rate, string receivableAccount, ref int lineNo)
	{
		string sourceTable = string.Empty;
		string keyColumn = string.Empty;
		string docKey;
		string sql;
		decimal amount;
		string lineAccount;
		decimal taxRate;
		string taxType;
		decimal lineAmount;
		decimal taxAmount;
		JournalWriter3 journal = new JournalWriter3();
		if (kind.Equals(StringTable.Get(1114689329)))
		{
			sourceTable = StringTable.Get(1114928521);
			keyColumn = StringTable.Get(1114928560);
		}
		else if (kind.Equals(StringTable.Get(1114680627)))
		{
			sourceTable = StringTable.Get(1114928558);
			keyColumn = StringTable.Get(1114928560);
		}
		else if (kind.Equals(StringTable.Get(1114927692)))
		{
			sourceTable = StringTable.Get(1114927687);
			keyColumn = StringTable.Get(1114927717);
		}
		else if (kind.Equals(StringTable.Get(1114927639)))
		{
			sourceTable = StringTable.Get(1114927618);
			keyColumn = StringTable.Get(1114927658);
		}
		else if (kind.Equals(StringTable.Get(1114927652)))
		{
			sourceTable = StringTable.Get(1114927825);
			keyColumn = StringTable.Get(1114927857);
		}
		docKey = docNo;
		if (kind.Equals(StringTable.Get(1114927692)) || kind.Equals(StringTable.Get(1114927639)))
		{
			sql = StringTable.Get(1115420389) + sourceTable + StringTable.Get(1115419818) + keyColumn + StringTable.Get(1115419750) + sourceTable;
		}
		else
		{
			sql = StringTable.Get(1115419865) + sourceTable + StringTable.Get(1115419818) + keyColumn + StringTable.Get(1115420145) + sourceTable;
		}
		lineAmount = 0;
		System.Data.DataTable lines = null;
		writer.Begin(RecordWriter3.BatchAction.Query);
		writer.SetSql(sql);
		writer.AddParameter(StringTable.Get(1114679816), (object)docKey);
		if (writer.Run(ref lines) > 0)
		{
			return;
		}
		foreach (System.Data.DataRow line in lines.Rows)
		{
			amount = ValueConverter.ToDecimal(line[StringTable.Get(1114927170)]);
			lineAccount = ValueConverter.ToText(line[StringTable.Get(1114927217)]);
			// Only a positive adjusted amount is written, and for one of these kinds it goes to
			// receivableAccount.
			if (kind.Equals(StringTable.Get(1114689329)) || kind.Equals(StringTable.Get(1114680627)))
			{
				lineAmount = this._pricing.GetAdjustedLineAmount(docKey, AppSettings.BaseCurrency, 1, lineAccount, kind, ref writer);
				if (lineAmount > 0)
				{
					if (kind.Equals(StringTable.Get(1114680627)))
					{
						lineAccount = receivableAccount;
					}
					lineNo = lineNo + 1;
					journal.WriteDetailLinesA(lineAccount, lineAmount, side, lineNo, docKey, StringTable.Get(1114674994), date, StringTable.Get(1114679482), reference, account, AppSettings.BaseCurrency, 1, JournalWriter3.KindStandard, string.Empty, ref writer);
				}
			}
			else if (amount > 0)
			{
				// Same tax adjustment as PostTaxEntries: default rounding, then the tax is
				// subtracted when the rate is positive.
				if (kind.Equals(StringTable.Get(1114927692)) && currency.Equals(StringTable.Get(1115022791)))
				{
					taxRate = ValueConverter.ToDecimal(line[StringTable.Get(1114887345)]);
					taxType = ValueConverter.ToText(line[StringTable.Get(1115420042)]);
					taxAmount = this._pricing.GetTaxAmount(amount, taxRate, taxType);
					amount = System.Math.Round(amount, AppSettings.AmountDecimals);
					if (taxRate > 0)
					{
						amount -= taxAmount;
					}
				}
				lineNo = lineNo + 1;
				journal.WriteDetailLinesA(lineAccount, amount, side, lineNo, docKey, StringTable.Get(1114674994), date, StringTable.Get(1114679482), reference, account, AppSettings.BaseCurrency, 1, JournalWriter3.KindStandard, string.Empty, ref writer);
			}
		}
	}
	/// <summary>
	/// One ReportService and one JournalWriter3 serve every document, and entryNo carries on across
	/// all of them by ref. For each source row it writes a header and reads that document's details
	/// from the source. Each detail gets a report value, footer and signature sections, and an
	/// accrual line. The row's own debit and credit line is then always written, even when the
	/// detail read fails.
	/// </summary>
	public string ExportBudgetLines(ref RecordWriter3 writer, ref int counter)
	{
		string docNo;
		ReportService reports;
		JournalWriter3 journal;
		string sql;
		string code;
		System.DateTime date;
		string account;
		string reference;
		string note;
		string result = StringTable.Get(1115419349);
		string debitAccount;
		string creditAccount;
		decimal debit;
		decimal credit;
		System.Data.DataTable details;
		decimal firstAmount;
		decimal secondAmount;
		string reportValue;
		string error = string.Empty;
		reports = new ReportService();
		journal = new JournalWriter3();
		sql = StringTable.Get(1115419284);
		System.Data.DataTable rows = this._source.GetTable(sql);
		int entryNo = 0;
		foreach (System.Data.DataRow row in rows.Rows)
		{
			docNo = ValueConverter.ToText(row[StringTable.Get(1114684745)]);
			date = ValueConverter.ToDate(row[StringTable.Get(1114679850)]);
			account = ValueConverter.ToText(row[StringTable.Get(1114749296)]);
			reference = ValueConverter.ToText(row[StringTable.Get(1114680024)]);
			debitAccount = ValueConverter.ToText(row[StringTable.Get(1114915942)]);
			creditAccount = ValueConverter.ToText(row[StringTable.Get(1114915862)]);
			note = ValueConverter.ToText(row[StringTable.Get(1114915965)]);
			debit = ValueConverter.ToDecimal(row[StringTable.Get(1114915844)]);
			credit = ValueConverter.ToDecimal(row[StringTable.Get(1114915893)]);
			journal.WriteHeader(docNo, ref writer);
			details = null;
			sql = StringTable.Get(1115419305);
			this._source.SetCommand(sql);
			this._source.AddParameter(StringTable.Get(1114744429), (object)docNo);
			// A failed Execute skips the detail lines but not the row-level line written after
			// this block.
			if (this._source.Execute(out details, out error) == 0)
			{
				foreach (System.Data.DataRow detail in details.Rows)
				{
					code = ValueConverter.ToText(detail[StringTable.Get(1114915258)]);
					firstAmount = ValueConverter.ToDecimal(detail[StringTable.Get(1114914846)]);
					secondAmount = ValueConverter.ToDecimal(detail[StringTable.Get(1114914924)]);
					reportValue = reports.ReadReportValue(code, ref writer);
					reports.WriteFooterSection(code, ref writer);
					reports.WriteSignatureSection(code, ref writer);
					// The second amount is passed before the first in this call's argument order.
					journal.WriteAccrualLinesA(docNo, date, reportValue, secondAmount, firstAmount, reference, account, JournalWriter3.KindStandard, StringTable.Get(1114674946), note, ref writer, ref entryNo);
				}
			}
			journal.WriteAccrualLinesB(docNo, date, debitAccount, creditAccount, debit, credit, reference, account, JournalWriter3.KindStandard, StringTable.Get(1114674946), note, ref writer, ref entryNo);
		}
		return result;
	}
}
