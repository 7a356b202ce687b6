/// <summary>
/// Checks tables for rows through counted queries, calls one stored procedure, and runs fixed
/// scripts that replace, upsert or insert into target tables. The constructor keeps the caller's
/// FilterState and hands that same instance to a new ScriptRunner, so direct queries here and
/// script runs share one command holder, and calls must not interleave. Each script method sets the
/// shared runner's action, source and, for most upserts, a key, then runs it. Each returns the
/// runner's message with error code 2 on failure, or an empty string and 0 on success.
/// RunAllWithArgument runs five upserts only after a row check and collects every failure message.
/// </summary>
internal sealed class RecordWriter {

  private DatabaseConnection connection;

  private ScriptRunner scriptRunner;

  private QueryRunner queryRunner;

  /// <summary>
  /// The instance created here is replaced by the constructor argument, so commands always go
  /// through the caller's FilterState.
  /// </summary>
  private FilterState filter = new FilterState();

  public RecordWriter(DatabaseConnection connection, FilterState filter){
    this.filter = filter;
    this.connection = connection;

    this.queryRunner = new QueryRunner(this.connection);
    // ScriptRunner receives the same FilterState. Commands set by the query methods here and
    // script runs therefore act on one shared object, and each method sets its own command before
    // executing.
    this.scriptRunner = new ScriptRunner(this.filter, this.connection);
  }

  /// <summary>
  /// Returns true when the last row's count value is above zero. movementTable and idb are joined
  /// into the statement text, while warehouseFieldName is bound by name. A nonzero Execute status
  /// returns false, so a failed query and a zero count give the same answer. With no rows, count
  /// stays 0 and the answer is also false.
  /// </summary>
  public bool HasRowsWithValue(string idb, string movementTable, string warehouseFieldName){

    bool result = false;

    string query = StringTable.ains(1114748493) + movementTable + StringTable.ains(1115396006) + idb
      + StringTable.ains(1114674174) + movementTable + StringTable.ains(1114748441) + movementTable;

    System.Data.DataTable table = null;
    this.filter.SetCommand(query);
    this.filter.AddParameter(StringTable.ains(1114678356), warehouseFieldName);

    string error = string.Empty;

    if (this.filter.Execute(out table, out error) != 0) return result;

    int count = 0;

    // Each row overwrites count, so only the last row decides: rows reading 5 then 0 give false.
    foreach (System.Data.DataRow row in table.Rows){
      count = ValueConverter.ToInt(row[StringTable.ains(1114679962)]);
    }

    if (count > 0) result = true;

    return result;
  }

  /// <summary>
  /// Same counted query shape as QueryHasRows but with no bound parameter. Any Execute failure is
  /// folded into false instead of being reported.
  /// </summary>
  public bool HasRows(string idb, string movementTable){
    bool result = false;
    string query = StringTable.ains(1114748493) + movementTable + StringTable.ains(1115396006) + idb 
      + StringTable.ains(1115395150) + movementTable;

    System.Data.DataTable table = null;
    this.filter.SetCommand(query);

    string error = string.Empty;
    if (this.filter.Execute(out table, out error) != 0) return result;

    int count = 0;

    foreach (System.Data.DataRow row in table.Rows){
      count = ValueConverter.ToInt(row[StringTable.ains(1114679962)]);
    }

    if (count > 0) result = true;

    return result;
  }

  /// <summary>
  /// Builds the same statement as HasRows but passes Execute's status and error back. The caller
  /// can then tell a failed check (nonzero return) from a check that found nothing (0 with found
  /// false). found is true only when the last row's count is above zero.
  /// </summary>
  private int QueryHasRows(string idb, string movementTable, out bool found, out string error){
    found = false;
    string query = StringTable.ains(1114748493) + movementTable + StringTable.ains(1115396006) + idb 
      + StringTable.ains(1115395150) + movementTable;

    System.Data.DataTable table = null;
    this.filter.SetCommand(query);

    int queryStatus = this.filter.Execute(out table, out error);
    if (queryStatus != 0) return queryStatus;

    int count = 0;

    foreach (System.Data.DataRow row in table.Rows){
      count = ValueConverter.ToInt(row[StringTable.ains(1114679962)]);
    }

    found = count > 0;
    return 0;
  }

  /// <summary>
  /// Calls a stored procedure with idb and movementTable bound by name and returns a message. A
  /// nonzero CheckTable result only sets a message; the procedure is still called. errorCode is
  /// Execute's status. On failure the error text replaces any CheckTable message, so that message
  /// is returned only when the procedure succeeds.
  /// </summary>
  public string RunQueryWithStatus(string idb, string movementTable, out int errorCode){
    string commandName = StringTable.ains(1115395199);
    string error = string.Empty;
    string message = string.Empty;
    errorCode = 0;

    if (this.filter.CheckTable(StringTable.ains(1115407533)) != 0){
      message = commandName + StringTable.ains(1115407636);
    }

    // The command is built in a fixed order before Execute: ResetCommand, SetCommand as a
    // procedure, the two BindValue calls, then EndCommand.
    this.filter.ResetCommand();
    this.filter.SetCommand(FilterState.CommandKind.Procedure, commandName);
    this.filter.BindValue(StringTable.ains(1115077813), idb);
    this.filter.BindValue(StringTable.ains(1115140411), movementTable);
    this.filter.EndCommand();

    errorCode = this.filter.Execute(out error);

    if (errorCode != 0) message = error;

    return message;
  }

  /// <summary>
  /// Runs one fixed script in Replace mode against one target table with no key. Returns the
  /// runner's message and errorCode 2 when Run is nonzero, otherwise an empty string and 0.
  /// RunSecondBatch through RunFifthBatch follow the same steps with other tables and scripts.
  /// </summary>
  public string RunFirstBatch(out int errorCode){
    string tableName = StringTable.ains(1114746895);

    string result = string.Empty;
    string message = string.Empty;

    int status = 0;

    string query = StringTable.ains(1115395226);
    // Action and source are set on every call because other methods in this class reconfigure the
    // same shared runner between runs.
    this.scriptRunner.SetAction(ScriptRunner.ActionKind.Replace);
    this.scriptRunner.SetSource(query, tableName);
    if (this.scriptRunner.Run(out message) != 0){
      result += message;
      status = 2;
    }

    errorCode = status;

    return result;
  }

  public string RunSecondBatch(out int errorCode){
    string tableName = StringTable.ains(1114746918);

    string result = string.Empty;
    string message = string.Empty;

    int status = 0;

    string query = StringTable.ains(1115395242);
    this.scriptRunner.SetAction(ScriptRunner.ActionKind.Replace);
    this.scriptRunner.SetSource(query, tableName);
    if (this.scriptRunner.Run(out message) != 0){
      result += message;
      status = 2;
    }

    errorCode = status;

    return result;
  }

  public string RunThirdBatch(out int errorCode){
    string tableName = StringTable.ains(1114746930);

    string result = string.Empty;
    string message = string.Empty;

    int status = 0;

    string query = StringTable.ains(1115395438);
    this.scriptRunner.SetAction(ScriptRunner.ActionKind.Replace);
    this.scriptRunner.SetSource(query, tableName);
    if (this.scriptRunner.Run(out message) != 0){
      result += message;
      status = 2;
    }

    errorCode = status;

    return result;
  }

  public string RunFourthBatch(out int errorCode){
    string tableName = StringTable.ains(1114747082);

    string result = string.Empty;
    string message = string.Empty;

    int status = 0;

    string query = StringTable.ains(1115395363);
    this.scriptRunner.SetAction(ScriptRunner.ActionKind.Replace);
    this.scriptRunner.SetSource(query, tableName);
    if (this.scriptRunner.Run(out message) != 0){
      result += message;
      status = 2;
    }

    errorCode = status;

    return result;
  }

  /// <summary>
  /// Upsert variant. The script is joined from three fixed fragments, keyValue is bound under a
  /// named parameter through SetSource, and SetKey names the key column, passing the same name
  /// twice. Same result rules as the batch methods: message and 2 on failure, empty string and 0 on
  /// success.
  /// </summary>
  public string RunWithArgument(string keyValue, out int errorCode){
    string tableName = StringTable.ains(1114743022);

    string result = string.Empty;
    string message = string.Empty;

    int status = 0;

    string query = StringTable.ains(1115407657) + StringTable.ains(1115407857) + StringTable.ains(1114670854);
    this.scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
    this.scriptRunner.SetSource(query, tableName, StringTable.ains(1115407781), keyValue);
    this.scriptRunner.SetKey(tableName, StringTable.ains(1114749281), StringTable.ains(1114749281));

    if (this.scriptRunner.Run(out message) != 0){
      result += message;
      status = 2;
    }

    errorCode = status;
    return result;
  }

  /// <summary>
  /// Same upsert steps as RunWithArgument for another table, script and key column.
  /// </summary>
  public string RunSecondWithArgument(string keyValue, out int errorCode){
    string tableName = StringTable.ains(1114665182);

    string result = string.Empty;
    string message = string.Empty;

    int status = 0;

    string query = StringTable.ains(1115406933);
    this.scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
    this.scriptRunner.SetSource(query, tableName, StringTable.ains(1115407781), keyValue);
    this.scriptRunner.SetKey(tableName, StringTable.ains(1114663214), StringTable.ains(1114663214));

    if (this.scriptRunner.Run(out message) != 0){
      result += message;
      status = 2;
    }

    errorCode = status;
    return result;
  }

  public string RunThirdWithArgument(string keyValue, out int errorCode){
    string tableName = StringTable.ains(1114747711);

    string result = string.Empty;
    string message = string.Empty;

    int status = 0;

    string query = StringTable.ains(1115406856);
    this.scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
    this.scriptRunner.SetSource(query, tableName, StringTable.ains(1115407781), keyValue);
    this.scriptRunner.SetKey(tableName, StringTable.ains(1114644440), StringTable.ains(1114644440));

    if (this.scriptRunner.Run(out message) != 0){
      result += message;
      status = 2;
    }

    errorCode = status;
    return result;
  }

  /// <summary>
  /// Same steps as RunThirdWithArgument with another table and script; both use the same key column
  /// name.
  /// </summary>
  public string RunFourthWithArgument(string keyValue, out int errorCode){
    string tableName = StringTable.ains(1114747656);

    string result = string.Empty;
    string message = string.Empty;

    int status = 0;

    string query = StringTable.ains(1115407102);
    this.scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
    this.scriptRunner.SetSource(query, tableName, StringTable.ains(1115407781), keyValue);
    this.scriptRunner.SetKey(tableName, StringTable.ains(1114644440), StringTable.ains(1114644440));

    if (this.scriptRunner.Run(out message) != 0){
      result += message;
      status = 2;
    }

    errorCode = status;
    return result;
  }

  /// <summary>
  /// Uses Insert rather than Upsert and makes no SetKey call, unlike the other argument methods.
  /// </summary>
  public string RunFifthWithArgument(string keyValue, out int errorCode){
    string tableName = StringTable.ains(1114747848);

    string result = string.Empty;
    string message = string.Empty;

    int status = 0;

    string query = StringTable.ains(1115407011);
    this.scriptRunner.SetAction(ScriptRunner.ActionKind.Insert);
    this.scriptRunner.SetSource(query, tableName, StringTable.ains(1115407781), keyValue);

    if (this.scriptRunner.Run(out message) != 0){
      result += message;
      status = 2;
    }

    errorCode = status;
    return result;
  }

  /// <summary>
  /// Runs a row check, then five upserts in a fixed order, each on its own target table and all
  /// bound to keyValue. A failing step appends its message and sets status 2, but later steps still
  /// run. For example, when the second and fourth steps fail, the result is their two messages
  /// joined with no separator and errorCode is 2.
  /// </summary>
  public string RunAllWithArgument(string keyValue, out int errorCode){
    string tableName;
    string result = string.Empty;

    string query;

    int status = 0;

    bool found;
    string guardError;
    // A failed check returns errorCode 2 and the check's error text before any upsert runs. A
    // check that succeeds with no rows returns 0 and an empty string, also without running
    // anything.
    if (QueryHasRows(StringTable.ains(1114747848), StringTable.ains(1115002902), out found, out guardError) != 0){
      errorCode = 2;
      return guardError;
    }

    if (!found){
      errorCode = status;
      return result;
    }

    // message is shared by all five runs; each Run overwrites it, and only failures copy it into
    // result.
    tableName = string.Empty;
    string message = string.Empty;
    status = 0;
    result = string.Empty;

    tableName = StringTable.ains(1114747656);

    query = StringTable.ains(1115407126);
    this.scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
    this.scriptRunner.SetSource(query, tableName, StringTable.ains(1115407781), keyValue);
    this.scriptRunner.SetKey(tableName, StringTable.ains(1114644440), StringTable.ains(1114644440));

    // Status stays 2 once any step fails, even if later steps succeed.
    if (this.scriptRunner.Run(out message) != 0){
			result += message;
			status = 2;
    }

    tableName = StringTable.ains(1114743022);
    query = string.Empty;
    query = StringTable.ains(1115406427);
    this.scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
    this.scriptRunner.SetSource(query, tableName, StringTable.ains(1115407781), keyValue);
    this.scriptRunner.SetKey(tableName, StringTable.ains(1114749281), StringTable.ains(1114749281));

    if (this.scriptRunner.Run(out message) != 0){
			result += message;
			status = 2;
    }

    tableName = StringTable.ains(1114747687);
    query = string.Empty;
    query = StringTable.ains(1115406560);
    this.scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
    this.scriptRunner.SetSource(query, tableName, StringTable.ains(1115407781), keyValue);
    this.scriptRunner.SetKey(tableName, StringTable.ains(1114644440), StringTable.ains(1114644440));
    
    if (this.scriptRunner.Run(out message) != 0){
			result += message;
			status = 2;
    }

    tableName = StringTable.ains(1114747711);
    query = string.Empty;
    query = StringTable.ains(1115406655);
    this.scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
    this.scriptRunner.SetSource(query, tableName, StringTable.ains(1115407781), keyValue);
    this.scriptRunner.SetKey(tableName, StringTable.ains(1114644440), StringTable.ains(1114644440));

    if (this.scriptRunner.Run(out message) != 0){
			result += message;
			status = 2;
    }

    tableName = StringTable.ains(1114665182);
    query = string.Empty;
    query = StringTable.ains(1115409990);
    this.scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
    this.scriptRunner.SetSource(query, tableName, StringTable.ains(1115407781), keyValue);
    this.scriptRunner.SetKey(tableName, StringTable.ains(1114663214), StringTable.ains(1114663214));

    if (this.scriptRunner.Run(out message) != 0){
			result += message;
			status = 2;
    }

    errorCode = status;
    return result;
  }

  /// <summary>
  /// Uses the same target table and key column as the third step of RunAllWithArgument, but with
  /// its own script, run on its own.
  /// </summary>
  public string RunSixthWithArgument(string keyValue, out int errorCode){
    string tableName = StringTable.ains(1114747687);

    string result = string.Empty;
    string message = string.Empty;

    int status = 0;

    string query = StringTable.ains(1115410066);
    this.scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
    this.scriptRunner.SetSource(query, tableName, StringTable.ains(1115407781), keyValue);
    this.scriptRunner.SetKey(tableName, StringTable.ains(1114644440), StringTable.ains(1114644440));

    if (this.scriptRunner.Run(out message) != 0){
      result += message;
      status = 2;
    }                      

    errorCode = status;
    return result;
  }

  /// <summary>
  /// Same Replace steps and result rules as RunFirstBatch, for another table and script.
  /// </summary>
  public string RunFifthBatch(out int errorCode){
    string tableName = StringTable.ains(1114749212);

    string result = string.Empty;
    string message = string.Empty;

    int status = 0;
    
    string query = StringTable.ains(1115394117);
    this.scriptRunner.SetAction(ScriptRunner.ActionKind.Replace);
    this.scriptRunner.SetSource(query, tableName);

    if (this.scriptRunner.Run(out message) != 0){
      result += message;
      status = 2;
    }

    errorCode = status;
    return result;
  }

}
