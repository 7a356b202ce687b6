/*
 * Copies rows from a file-backed source into database tables. Database lookups go through
 * queryRunner, which each loop reconfigures with SetSql and AddParameter before every Query. The
 * Validate methods queue inserts for source rows whose key is not found. ValidateByKey and the
 * Sync methods queue an insert or an update per row, and the Sync methods first run one statement
 * per listed field name. Each method buffers rows in its own RecordWriter3 and executes it once,
 * returning 0 on success, 1 when that fails, and 2 where a null table is detected.
 */
using System;
using System.Collections;
using System.Collections.Generic;

internal sealed class ReportLoader {

  private DatabaseConnection connection;

  private ScriptRunner scriptRunner;

  private QueryRunner queryRunner;

  /// <summary>
  /// Replaced by the constructor argument; this is the FilterState also handed to scriptRunner.
  /// </summary>
  private FilterState filter = new FilterState();

  /// <summary>
  /// Holds the file-backed source. It is a separate instance from filter, so source commands and
  /// database commands are set on different objects.
  /// </summary>
  private FilterState sourceFilter = new FilterState();

  private PriceCalculator3 priceCalculator = new PriceCalculator3(ConfigValues.Session);

  public ReportLoader(DatabaseConnection connection, FilterState filter, string path){
    this.filter = filter;
    this.connection = connection;

    this.queryRunner = new QueryRunner(this.connection);
    this.scriptRunner = new ScriptRunner(this.filter, this.connection);

    // The source is opened from path and loaded before any method runs. Every GetTable lookup below
    // reads from this loaded source, not from the database.
    this.sourceFilter.Open(path);
    this.sourceFilter.Connect();

  }

#region validateProcess

  /// <summary>
  /// Same counted query as RecordWriter.HasRowsWithValue, but the last row's value is read as a
  /// decimal, so fractional totals above zero count. Returns false on any Execute failure and when
  /// there are no rows.
  /// </summary>
  public bool HasPositiveTotal(string idb, string movementTable, string warehouseFieldName){

    bool result = false;

    string query = StringTable.ains(1114748493) + movementTable + StringTable.ains(1115396006) + idb
      + StringTable.ains(1114674174) + movementTable + StringTable.ains(1114748441) + movementTable;

    System.Data.DataTable table = null;
    this.filter.SetCommand(query);
    this.filter.AddParameter(StringTable.ains(1114678356), warehouseFieldName);

    string error = string.Empty;

    if (this.filter.Execute(out table, out error) != 0) return result;

    decimal total = 0;

    foreach (System.Data.DataRow row in table.Rows){
      total = ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]);
    }

    if (total > 0) result = true;

    return result;
  }

  /// <summary>
  /// Runs a command on the source, then looks up each row's code in the database and counts the
  /// rows whose lookup succeeds with at least one row. Returns true only when every source row
  /// matched: an empty source gives 0 == 0 and returns true, and a failed source command returns
  /// false. Example: 3 source rows with 2 matches returns false.
  /// </summary>
  public bool AllRowsResolved(){
    bool resolved = false;

    int matched;
    System.Data.DataTable sourceTable;
    string code;
    System.Data.DataTable lookup;

    int total;

    string error = string.Empty;

    sourceTable = null;

    this.sourceFilter.SetCommand(StringTable.ains(1115419488));

    if (this.sourceFilter.Execute(out sourceTable, out error) != 0){
      return resolved;
    }

    total = sourceTable.Rows.Count;
    matched = 0;
    code = string.Empty;

    foreach (System.Data.DataRow row in sourceTable.Rows){
      code = ValueConverter.ToText(row[StringTable.ains(1114769756)]);
      lookup = null;
      this.queryRunner.SetSql(StringTable.ains(1115419450));
      this.queryRunner.AddParameter(StringTable.ains(1114790513), code);

      string lookupError = string.Empty;
      // The three conditions are checked in order, so a nonzero status or a null table leaves the
      // row unmatched without reaching Rows.
      if (this.queryRunner.Query(StringTable.ains(1114678444), ref lookup, out lookupError, true) == 0 && lookup != null && lookup.Rows.Count != 0) {
        matched++;
      }
    }

    if (total == matched) {
      resolved = true;
    }

    return resolved;
  }

  /// <summary>
  /// Reads column fld from a source table, keeping the last row's value, and returns it. For two
  /// specific field names it also checks that value against the database. A null result and an
  /// empty result set msg to different texts; otherwise msg stays empty. The value is returned even
  /// when msg reports a problem.
  /// </summary>
  public string ResolveColumnValue(string fld, out string msg){

    msg = string.Empty;
    string tab = string.Empty;

    // GetTable runs outside the try, so its exceptions propagate as thrown. Errors inside the try
    // are rethrown as a new Exception carrying only the message text, without the original as
    // inner exception.
    System.Data.DataTable table = this.sourceFilter.GetTable(StringTable.ains(1115412260));
    try {

      foreach (System.Data.DataRow row in table.Rows) {
        tab = ValueConverter.ToText(row[fld]);
      }

      if (fld.Equals(StringTable.ains(1115077813)) || fld.Equals(StringTable.ains(1115140411))) {

        table = null;
        this.queryRunner.SetSql(StringTable.ains(1115412470));
        this.queryRunner.AddParameter(StringTable.ains(1115412392), tab);
        // Query's status is not read; the outcome is judged from table alone.
        this.queryRunner.Query(StringTable.ains(1114678444), ref table, true);

        if (table == null) {
          msg = StringTable.ains(1115412387);
        }
        else if (table.Rows.Count == 0) {
          msg = StringTable.ains(1115411550);
        }
      }

    } catch (Exception ex) {
      throw new Exception(ex.Message);
    }

    return tab;
  }

  /// <summary>
  /// Gathers the values of two columns from every source row into one list, in first-appearance
  /// order. A value already present from either column is skipped. Example: rows (A, B) and (B, C)
  /// give [A, B, C]. Contains is a linear search, so cost grows with the square of the distinct
  /// count.
  /// </summary>
  public ArrayList CollectDistinctNames() {
    ArrayList alpText = new ArrayList();
    foreach (System.Data.DataRow row in sourceFilter.GetTable(StringTable.ains(1115411726)).Rows) {

      string idPrdDoc = ValueConverter.ToText(row[StringTable.ains(1114749296)]);
      string movTable = ValueConverter.ToText(row[StringTable.ains(1115077813)]);

      if (!alpText.Contains(idPrdDoc))
        alpText.Add(idPrdDoc);

      if (!alpText.Contains(movTable))
        alpText.Add(movTable);

    }

    return alpText;
  }

  /// <summary>
  /// Looks up each source row's key in the database and queues an insert of the whole row when
  /// nothing matches and the key is non-empty, then runs the writer once. A null lookup returns 2
  /// at once and writer.Execute is not reached, so rows queued before it are not executed here.
  /// Example: keys X (found), empty (not found) and Y (not found) queue only Y.
  /// </summary>
  public string ValidateEntries(out int errorCode){
    RecordWriter3 writer = new RecordWriter3();
    writer.Reset();

    errorCode = 0;
    string tableName = StringTable.ains(1114681084);
    string message = string.Empty;

    foreach (System.Data.DataRow row in sourceFilter.GetTable(StringTable.ains(1115410490)).Rows){
      string tab = ValueConverter.ToText(row[StringTable.ains(1114681232)]);

      System.Data.DataTable lookup = null;
      this.queryRunner.SetSql(StringTable.ains(1115410634));
      this.queryRunner.AddParameter(StringTable.ains(1114681093), tab);
      this.queryRunner.Query(StringTable.ains(1114806195), ref lookup, true);
      
      if (lookup == null){
        errorCode = 2;
        return message = tableName + StringTable.ains(1115411022);
      }

      if (lookup.Rows.Count == 0 && !tab.Equals(string.Empty)){
        // BeginInsert precedes every WriteRow because the shared scriptRunner is set to other
        // tables and actions by other methods in this class.
        this.scriptRunner.BeginInsert(tableName);
        this.scriptRunner.WriteRow(ref writer, row);
      }

    }

    errorCode = 0;
    // On failure message keeps the writer's own text; on success it is replaced by the table name
    // plus a fixed suffix.
    if (writer.Execute(out message) != 0){
      errorCode = 1;
    }else{
      message = tableName + StringTable.ains(1115419645);
    }

    return message;
  }

  /// <summary>
  /// Uses RecordExists to check existence instead of a query, so there is no lookup failure path here and
  /// errorCode is only 0 or 1. Empty key values are not skipped.
  /// </summary>
  public string ValidateNewEntries(out int errorCode){
    RecordWriter3 writer = new RecordWriter3();
    writer.Reset();

    string tableName = StringTable.ains(1114749263);
    string message = string.Empty;

    foreach (System.Data.DataRow row in sourceFilter.GetTable(StringTable.ains(1115411828)).Rows){
      string tab = ValueConverter.ToText(row[StringTable.ains(1114749296)]);

      // One RecordExists call per row replaces the query and null check used by the lookup-based
      // Validate methods.
      if (this.scriptRunner.RecordExists(tableName, StringTable.ains(1114749296), tab)) continue;
      this.scriptRunner.BeginInsert(tableName);
      this.scriptRunner.WriteRow(ref writer, row);
    }

    errorCode = 0;
    if (writer.Execute(out message) != 0){
      errorCode = 1;
    }else{
      message = tableName + StringTable.ains(1115419645);
    }

    return message;
  }

  /// <summary>
  /// Same lookup-then-insert steps as ValidateEntries, with its own source table, key column,
  /// lookup statement and target table.
  /// </summary>
  public string ValidateSecondaryEntries(out int errorCode){
    RecordWriter3 writer = new RecordWriter3();
    writer.Reset();

    errorCode = 0;
    string tableName = StringTable.ains(1114746895);
    string message = string.Empty;

    foreach (System.Data.DataRow row in sourceFilter.GetTable(StringTable.ains(1115411911)).Rows){
      string tab = ValueConverter.ToText(row[StringTable.ains(1114681173)]);

      System.Data.DataTable lookup = null;
      this.queryRunner.SetSql(StringTable.ains(1115411861));
      this.queryRunner.AddParameter(StringTable.ains(1114880262), tab);
      this.queryRunner.Query(StringTable.ains(1114806195), ref lookup, true);

      if (lookup == null){
        errorCode = 2;
        return message = tableName + StringTable.ains(1115411022);
      }

      if (lookup.Rows.Count == 0 && !tab.Equals(string.Empty)){
        this.scriptRunner.BeginInsert(tableName);
        this.scriptRunner.WriteRow(ref writer, row);
      }

    }

    errorCode = 0;
    if (writer.Execute(out message) != 0){
      errorCode = 1;
    }else{
      message = tableName + StringTable.ains(1115419645);
    }

    return message;
  }

  /// <summary>
  /// Same steps and result codes as ValidateEntries for another source and target table.
  /// </summary>
  public string ValidateTertiaryEntries(out int errorCode){
    RecordWriter3 writer = new RecordWriter3();
    writer.Reset();

    errorCode = 0;
    string tableName = StringTable.ains(1114746918);
    string message = string.Empty;

    foreach (System.Data.DataRow row in sourceFilter.GetTable(StringTable.ains(1115411071)).Rows){
      string tab = ValueConverter.ToText(row[StringTable.ains(1114676363)]);

      System.Data.DataTable lookup = null;
      this.queryRunner.SetSql(StringTable.ains(1115410959));
      this.queryRunner.AddParameter(StringTable.ains(1114790429), tab);
      this.queryRunner.Query(StringTable.ains(1114806195), ref lookup, true);
      
      if (lookup == null){
        errorCode = 2;
        return message = tableName + StringTable.ains(1115411022);
      }

      if (lookup.Rows.Count == 0 && !tab.Equals(string.Empty)){
        this.scriptRunner.BeginInsert(tableName);
        this.scriptRunner.WriteRow(ref writer, row);
      }

    }

    errorCode = 0;
    if (writer.Execute(out message) != 0){
      errorCode = 1;
    }else{
      message = tableName + StringTable.ains(1115419645);
    }

    return message;
  }

  /// <summary>
  /// Same steps as ValidateEntries. The source table is held in a variable before the loop but is
  /// used the same way.
  /// </summary>
  public string ValidateQuaternaryEntries(out int errorCode){
    RecordWriter3 writer = new RecordWriter3();
    writer.Reset();

    errorCode = 0;
    string tableName = StringTable.ains(1114746930);
    string message = string.Empty;

    System.Data.DataTable sourceTable = this.sourceFilter.GetTable(StringTable.ains(1115419546));

    foreach (System.Data.DataRow row in sourceTable.Rows){
      string tab = ValueConverter.ToText(row[StringTable.ains(1114663320)]);

      System.Data.DataTable lookup = null;
      this.queryRunner.SetSql(StringTable.ains(1115411092));
      this.queryRunner.AddParameter(StringTable.ains(1114667359), tab);
      this.queryRunner.Query(StringTable.ains(1114806195), ref lookup, true);
      
      if (lookup == null){
        errorCode = 2;
        return message = tableName + StringTable.ains(1115411022);
      }

      if (lookup.Rows.Count == 0 && !tab.Equals(string.Empty)){
        this.scriptRunner.BeginInsert(tableName);
        this.scriptRunner.WriteRow(ref writer, row);
      }

    }

    errorCode = 0;
    if (writer.Execute(out message) != 0){
      errorCode = 1;
    }else{
      message = tableName + StringTable.ains(1115419645);
    }

    return message;
  }

  /// <summary>
  /// Same steps and result codes as ValidateEntries for another source and target table.
  /// </summary>
  public string ValidateQuinaryEntries(out int errorCode){
    RecordWriter3 writer = new RecordWriter3();
    writer.Reset();

    errorCode = 0;
    string tableName = StringTable.ains(1114747082);
    string message = string.Empty;

    foreach (System.Data.DataRow row in sourceFilter.GetTable(StringTable.ains(1115411273)).Rows){
      string tab = ValueConverter.ToText(row[StringTable.ains(1114663403)]);

      System.Data.DataTable lookup = null;
      this.queryRunner.SetSql(StringTable.ains(1115411227));
      this.queryRunner.AddParameter(StringTable.ains(1114790467), tab);
      this.queryRunner.Query(StringTable.ains(1114806195), ref lookup, true);
      
      if (lookup == null){
        errorCode = 2;
        return message = tableName + StringTable.ains(1115411022);
      }

      if (lookup.Rows.Count == 0 && !tab.Equals(string.Empty)){
        this.scriptRunner.BeginInsert(tableName);
        this.scriptRunner.WriteRow(ref writer, row);
      }

    }

    errorCode = 0;
    if (writer.Execute(out message) != 0){
      errorCode = 1;
    }else{
      message = tableName + StringTable.ains(1115419645);
    }

    return message;
  }

  /// <summary>
  /// Same steps and result codes as ValidateEntries for another source and target table.
  /// </summary>
  public string ValidateSenaryEntries(out int errorCode){
    RecordWriter3 writer = new RecordWriter3();
    writer.Reset();

    errorCode = 0;
    string tableName = StringTable.ains(1114749212);
    string message = string.Empty;

    foreach (System.Data.DataRow row in sourceFilter.GetTable(StringTable.ains(1115410563)).Rows){
      string tab = ValueConverter.ToText(row[StringTable.ains(1114749184)]);

      System.Data.DataTable lookup = null;
      this.queryRunner.SetSql(StringTable.ains(1115410771));
      this.queryRunner.AddParameter(StringTable.ains(1115215735), tab);
      this.queryRunner.Query(StringTable.ains(1114806195), ref lookup, true);
      
      if (lookup == null){
        errorCode = 2;
        return message = tableName + StringTable.ains(1115411022);
      }

      if (lookup.Rows.Count == 0 && !tab.Equals(string.Empty)){
        this.scriptRunner.BeginInsert(tableName);
        this.scriptRunner.WriteRow(ref writer, row);
      }

    }

    errorCode = 0;
    if (writer.Execute(out message) != 0){
      errorCode = 1;
    }else{
      message = tableName + StringTable.ains(1115419645);
    }

    return message;
  }

  /// <summary>
  /// Same pattern as ValidateNewEntries: rows already present per RecordExists are skipped, and the rest
  /// are queued without an empty-key check.
  /// </summary>
  public string ValidateSeptenaryEntries(out int errorCode){
    RecordWriter3 writer = new RecordWriter3();
    writer.Reset();

    errorCode = 0;
    string tableName = StringTable.ains(1114743022);
    string message = string.Empty;

    foreach (System.Data.DataRow row in sourceFilter.GetTable(StringTable.ains(1115414042)).Rows){
      string tab = ValueConverter.ToText(row[StringTable.ains(1114749281)]);
      string i1 = ValueConverter.ToText(row[StringTable.ains(1114839651)]);
      string i2 = ValueConverter.ToText(row[StringTable.ains(1114839571)]);

      if (this.scriptRunner.RecordExists(StringTable.ains(1114743022), StringTable.ains(1114749281), tab)) continue;
      this.scriptRunner.BeginInsert(tableName);
      this.scriptRunner.WriteRow(ref writer, row);
    }

    errorCode = 0;
    if (writer.Execute(out message) != 0){
      errorCode = 1;
    }else{
      message = tableName + StringTable.ains(1115419645);
    }

    return message;
  }
#endregion validateProcess

#region PRIME_CLSNote

  /// <summary>
  /// For each source row, inserts it when its key is absent from the target table and otherwise
  /// updates the row with that key. Both paths pass ccda through SetValues, so every written row
  /// carries the caller's ccda under one column. A null source table returns 2 before anything is
  /// queued; otherwise the same 0 or 1 rule from writer.Execute applies.
  /// </summary>
  public string ValidateByKey(out int errorCode, string ccda) {
    RecordWriter3 writer = new RecordWriter3();
    writer.Reset();

    errorCode = 0;
    string tableName = StringTable.ains(1114665182);
    string message = string.Empty;

    System.Data.DataTable sourceTable = this.sourceFilter.GetTable(StringTable.ains(1115419567));

    if (sourceTable == null){
      errorCode = 2;
      return message = tableName + StringTable.ains(1115411022);
    }

    foreach (System.Data.DataRow row in sourceTable.Rows){
      string tab = ValueConverter.ToText(row[StringTable.ains(1114663214)]);

      // A new dictionary is built per row. SetValues follows BeginInsert or BeginUpdate and
      // precedes WriteRow on both paths.
      Dictionary<string, object> values = new Dictionary<string, object>();
      values.Add(StringTable.ains(1114769756), ccda);

      if (!this.scriptRunner.RecordExists(tableName, StringTable.ains(1114663214), tab)) {
        this.scriptRunner.BeginInsert(tableName);
        this.scriptRunner.SetValues(values);
        this.scriptRunner.WriteRow(ref writer, row);

      } else {   //Exists
        
        // The update is keyed on the same column and value that RecordExists just matched.
        Dictionary<string, string> keys = new Dictionary<string, string>();
        keys.Add(StringTable.ains(1114663214), tab);
        string[] emptyValues = new string[] { string.Empty };
        this.scriptRunner.BeginUpdate(tableName, keys, emptyValues);

        this.scriptRunner.SetValues(values);
        this.scriptRunner.WriteRow(ref writer, row);
      }
    }

    errorCode = 0;
    if (writer.Execute(out message) != 0){
      errorCode = 1;
    }else{
      message = tableName + StringTable.ains(1115419645);
    }

    return message;
    
  }


#endregion PRIME_CLSNote


#region Controller

  /// <summary>
  /// First runs a fixed statement once for each field name in the source, then inserts or updates
  /// each binding row by its id. The statements run immediately through Execute, before any row is
  /// queued.
  /// </summary>
  public string SyncFirstCategory(out int errorCode){
    string message = string.Empty;

    string fieldList = StringTable.ains(1115418694);
    System.Data.DataTable fieldListDt = this.sourceFilter.GetTable(fieldList);
    foreach (System.Data.DataRow rowField in fieldListDt.Rows) {
      string fieldName = ValueConverter.ToText(rowField[StringTable.ains(1114663214)]);

      string clQuery = StringTable.ains(1115418644);
      this.queryRunner.SetSql(clQuery);
      this.queryRunner.AddParameter(StringTable.ains(1114667153), fieldName);
      // Execute's result is not read, so a failing statement neither stops the loop nor changes
      // errorCode.
      this.queryRunner.Execute();
    }

    RecordWriter3 writer = new RecordWriter3();
    writer.Reset();

    errorCode = 0;
    string tableName = StringTable.ains(1114747711);
    message = tableName + StringTable.ains(1115418836);

    string bindingList = StringTable.ains(1115418819);
    System.Data.DataTable bindingListDt = this.sourceFilter.GetTable(bindingList);

    // Checked only after the field loop has run, so the Execute statements above have already
    // executed even when the method returns 2 here.
    if (bindingListDt == null){
      errorCode = 2;
      return message = tableName + StringTable.ains(1115411022);
    }

    foreach (System.Data.DataRow row in bindingListDt.Rows){
      string bindingId = ValueConverter.ToText(row[StringTable.ains(1114644440)]);

      this.queryRunner.SetSql(StringTable.ains(1115418764));
      this.queryRunner.AddParameter(StringTable.ains(1114869133), bindingId);
      System.Data.DataTable lookup = null;
      this.queryRunner.Query(StringTable.ains(1114806195), ref lookup, true);

      // A null lookup returns 2 after the field statements have already run and before the writer
      // executes, so rows queued so far are not written by this method.
      if (lookup == null){
        errorCode = 2;
        return message = tableName + StringTable.ains(1115411022);
      }

      // When no row is found, an insert is queued; otherwise an update keyed on bindingId. Unlike
      // ValidateEntries, an empty bindingId is not skipped.
      if (lookup.Rows.Count == 0){
        this.scriptRunner.BeginInsert(tableName);
        this.scriptRunner.WriteRow(ref writer, row);
      }else {   //Exists

        Dictionary<string, string> keys = new Dictionary<string, string>();
        keys.Add(StringTable.ains(1114644440), bindingId);
        string[] emptyValues = new string[] { string.Empty };
        this.scriptRunner.BeginUpdate(tableName, keys, emptyValues);

        this.scriptRunner.WriteRow(ref writer, row);
      }
    }

    errorCode = 0;
    if (writer.Execute(out message) != 0){
      errorCode = 1;
    }else{
      message = tableName + StringTable.ains(1115419645);
    }

    return message;
  }

  /// <summary>
  /// Same two phases as SyncFirstCategory: per-field statements first, then an insert or update per
  /// binding row, with its own source tables, statements and target table.
  /// </summary>
  public string SyncSecondCategory(out int errorCode){
    string message = string.Empty;

    string fieldList = StringTable.ains(1115418983);
    System.Data.DataTable fieldListDt = this.sourceFilter.GetTable(fieldList);
    foreach (System.Data.DataRow rowField in fieldListDt.Rows) {
      string fieldName = ValueConverter.ToText(rowField[StringTable.ains(1114663214)]);

      string clQuery = StringTable.ains(1115418932);
      this.queryRunner.SetSql(clQuery);
      this.queryRunner.AddParameter(StringTable.ains(1114667153), fieldName);
      this.queryRunner.Execute();
    }

    RecordWriter3 writer = new RecordWriter3();
    writer.Reset();

    errorCode = 0;
    string tableName = StringTable.ains(1114747656);
    message = tableName + StringTable.ains(1115418836);

    string bindingList = StringTable.ains(1115414509);
    System.Data.DataTable bindingListDt = this.sourceFilter.GetTable(bindingList);

    if (bindingListDt == null){
      errorCode = 2;
      return message = tableName + StringTable.ains(1115411022);
    }

    foreach (System.Data.DataRow row in bindingListDt.Rows){
      string bindingId = ValueConverter.ToText(row[StringTable.ains(1114644440)]);

      this.queryRunner.SetSql(StringTable.ains(1115419123));
      this.queryRunner.AddParameter(StringTable.ains(1114869133), bindingId);
      System.Data.DataTable lookup = null;
      this.queryRunner.Query(StringTable.ains(1114806195), ref lookup, true);

      if (lookup == null){
        errorCode = 2;
        return message = tableName + StringTable.ains(1115411022);
      }

      if (lookup.Rows.Count == 0){
        this.scriptRunner.BeginInsert(tableName);
        this.scriptRunner.WriteRow(ref writer, row);
      }else {   //Exists

        Dictionary<string, string> keys = new Dictionary<string, string>();
        keys.Add(StringTable.ains(1114644440), bindingId);
        string[] emptyValues = new string[] { string.Empty };
        this.scriptRunner.BeginUpdate(tableName, keys, emptyValues);
        this.scriptRunner.WriteRow(ref writer, row);
      }
    }

    errorCode = 0;
    if (writer.Execute(out message) != 0){
      errorCode = 1;
    }else{
      message = tableName + StringTable.ains(1115419645);
    }

    return message;
  }

  /// <summary>
  /// Same two phases and result codes as SyncFirstCategory, with its own source tables, statements
  /// and target table.
  /// </summary>
  public string SyncThirdCategory(out int errorCode){
    string message = string.Empty;

    string fieldList = StringTable.ains(1115422285);
    System.Data.DataTable fieldListDt = this.sourceFilter.GetTable(fieldList);
    foreach (System.Data.DataRow rowField in fieldListDt.Rows) {
      string fieldName = ValueConverter.ToText(rowField[StringTable.ains(1114663214)]);

      string clQuery = StringTable.ains(1115422233);
      this.queryRunner.SetSql(clQuery);
      this.queryRunner.AddParameter(StringTable.ains(1114667153), fieldName);
      this.queryRunner.Execute();
    }

    RecordWriter3 writer = new RecordWriter3();
    writer.Reset();

    errorCode = 0;
    string tableName = StringTable.ains(1114747848);
    message = tableName + StringTable.ains(1115418836);

    string bindingList = StringTable.ains(1115413755);
    System.Data.DataTable bindingListDt = this.sourceFilter.GetTable(bindingList);

    if (bindingListDt == null){
      errorCode = 2;
      return message = tableName + StringTable.ains(1115411022);
    }

    foreach (System.Data.DataRow row in bindingListDt.Rows){
      string bindingId = ValueConverter.ToText(row[StringTable.ains(1114644440)]);

      this.queryRunner.SetSql(StringTable.ains(1115422247));
      this.queryRunner.AddParameter(StringTable.ains(1114869133), bindingId);
      System.Data.DataTable lookup = null;
      this.queryRunner.Query(StringTable.ains(1114806195), ref lookup, true);

      if (lookup == null){
        errorCode = 2;
        return message = tableName + StringTable.ains(1115411022);
      }

      if (lookup.Rows.Count == 0){
        this.scriptRunner.BeginInsert(tableName);
        this.scriptRunner.WriteRow(ref writer, row);
      }else {   //Exists
        
        Dictionary<string, string> keys = new Dictionary<string, string>();
        keys.Add(StringTable.ains(1114644440), bindingId);
        string[] emptyValues = new string[] { string.Empty };
        this.scriptRunner.BeginUpdate(tableName, keys, emptyValues);
        this.scriptRunner.WriteRow(ref writer, row);
      }
    }

    errorCode = 0;
    if (writer.Execute(out message) != 0){
      errorCode = 1;
    }else{
      message = tableName + StringTable.ains(1115419645);
    }

    return message;
  }

  /// <summary>
  /// Same two phases as SyncFirstCategory with its own tables and statements. The binding table is
  /// loaded into the fieldListDt variable once the field loop is done.
  /// </summary>
  public string SyncFourthCategory(out int errorCode){
    string message;
    string fieldList = string.Empty;

    fieldList = StringTable.ains(1115422384);
    System.Data.DataTable fieldListDt = this.sourceFilter.GetTable(fieldList);
    foreach (System.Data.DataRow rowField in fieldListDt.Rows) {
      string fieldName = ValueConverter.ToText(rowField[StringTable.ains(1114663214)]);

      string bindingQry = StringTable.ains(1115422551);
      this.queryRunner.SetSql(bindingQry);
      this.queryRunner.AddParameter(StringTable.ains(1114667153), fieldName);
      this.queryRunner.Execute();
    }

    RecordWriter3 writer = new RecordWriter3();
    writer.Reset();

    errorCode = 0;
    string tableName = StringTable.ains(1114747687);
    string binding = StringTable.ains(1115422480);

    fieldListDt = this.sourceFilter.GetTable(binding);
    // As in the other Sync methods, this check runs after the per-field statements have already
    // executed.
    if (fieldListDt == null){
      errorCode = 2;
      return message = tableName + StringTable.ains(1115411022);
    }

    foreach (System.Data.DataRow row in fieldListDt.Rows){
      string bindingId = ValueConverter.ToText(row[StringTable.ains(1114644440)]);

      this.queryRunner.SetSql(StringTable.ains(1115422507));
      this.queryRunner.AddParameter(StringTable.ains(1114869133), bindingId);
      System.Data.DataTable lookup = null;
      this.queryRunner.Query(StringTable.ains(1114806195), ref lookup, true);

      if (lookup == null){
        errorCode = 2;
        return message = tableName + StringTable.ains(1115411022);
      }

      if (lookup.Rows.Count == 0){
        this.scriptRunner.BeginInsert(tableName);
        this.scriptRunner.WriteRow(ref writer, row);
      }else {   //Exists

        Dictionary<string, string> keys = new Dictionary<string, string>();
        keys.Add(StringTable.ains(1114644440), bindingId);
        string[] emptyValues = new string[] { string.Empty };
        this.scriptRunner.BeginUpdate(tableName, keys, emptyValues);

        this.scriptRunner.WriteRow(ref writer, row);
      }
    }

    errorCode = 0;
    if (writer.Execute(out message) != 0){
      errorCode = 1;
    }else{
      message = tableName + StringTable.ains(1115419645);
    }

    return message;
  }

#endregion

}
