/// <summary>
/// Fills lookups and resolves codes from the static dictionaries CodeTable.Names and CodeTable.Titles.
/// </summary>
internal sealed class LookUpPopulator {
/*
//----------------------------- PRIVATE FIELDS START ---------------------------- //
*/
  private QueryRunner queryRunner;
  /// <summary>
  /// Only the second constructor sets connection. The first leaves it null and builds queryRunner
  /// from ConfigValues.Session instead.
  /// </summary>
  private DatabaseConnection connection;
/*
//------------------------------- PRIVATE FIELDS END ---------------------------- //
*/

/*
//--------------------- CONSTRUCTORS & DESTRUCTORS START ---------------------- //
*/
  public LookUpPopulator() { queryRunner = new QueryRunner(ConfigValues.Session); }
  public LookUpPopulator(DatabaseConnection connection) { this.connection = connection; queryRunner = new QueryRunner(this.connection); }
/*
//---------------------- CONSTRUCTORS & DESTRUCTORS END ----------------------- //
*/

/*
//------------------ PUBLIC METHODS START --------------------------- //
*/
  public string GetDisplayName(string code)
  {
    string found = string.Empty;
    string result = string.Empty;

    // Returns the Names entry for code, or an empty string when the code is not present.
    if (CodeTable.Names.TryGetValue(code, out found)) { 
      result = found;
    }
    return result;      
  }

  public string GetTitle(string code)
  {
    string found = string.Empty;
    string result = string.Empty;

    // Performs the same lookup against Titles, and LookupTitle below is the static form that needs
    // no instance.
    if (CodeTable.Titles.TryGetValue(code, out found)) { 
      result = found;
    }
    return result;             
  }

  public static string LookupTitle(string code)
  {
    string found = string.Empty;
    string result = string.Empty;

    if (CodeTable.Titles.TryGetValue(code, out found)) { 
      result = found;
    }
    return result;                   
  }    

  public string GetName(string code)
  {
    string found = string.Empty;
    string result = string.Empty;

    // Performs the same lookup as GetDisplayName.
    if (CodeTable.Names.TryGetValue(code, out found)) { 
      result = found;
    }
    return result;                         
  }

  public void PopulateLookUp(DevExpress.XtraEditors.LookUpEdit lookUp, bool showDescription, bool option)
  {
    // Clearing the columns and data source first means repeated calls do not stack columns or keep
    // a stale table bound.
    lookUp.Properties.Columns.Clear();
    lookUp.Properties.DataSource = null;
          
    System.Data.DataTable table = new System.Data.DataTable(StringTable.ains(1114681902));
    
    table.Columns.Add(StringTable.ains(1114680773));
    table.Columns.Add(StringTable.ains(1114680808));
    
    System.Data.DataRow row = table.NewRow();
    
    row[StringTable.ains(1114680773)] = string.Empty;
    row[StringTable.ains(1114680808)] = string.Empty;
    
    // An empty row is inserted at position 0 so the lookup offers a blank choice ahead of the
    // codes.
    table.Rows.InsertAt(row, 0);
    
    // Each code becomes one row whose first column holds the key and whose second column holds the
    // key, a separator and the name. Rows follow the dictionary's enumeration order.
    foreach(System.Collections.Generic.KeyValuePair<string, string> entry in CodeTable.Names) {
      row = table.NewRow();
      row[StringTable.ains(1114680773)] = entry.Key;
      row[StringTable.ains(1114680808)] = entry.Key + StringTable.ains(1114680792) + entry.Value;
      table.Rows.Add(row);
    }      
    
    // showDescription chooses which column appears in the edit box, while the stored value is
    // always taken from the code column.
    if (showDescription) { 
      lookUp.Properties.DisplayMember = StringTable.ains(1114680808);
    } else { 
      lookUp.Properties.DisplayMember = StringTable.ains(1114680773);
    }
    
    lookUp.Properties.ValueMember = StringTable.ains(1114680773);
    lookUp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
    
    lookUp.Properties.DataSource = table;
    
    // The dropdown shows two columns, the code at width 30 and the description at width 70.
    lookUp.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
      new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.ains(1114680773), 
          StringTable.ains(1114680752), 30, DevExpress.Utils.FormatType.None, 
          string.Empty, true, 
          DevExpress.Utils.HorzAlignment.Default, 
          DevExpress.Data.ColumnSortOrder.None), 
      new DevExpress.XtraEditors.Controls.LookUpColumnInfo(
          StringTable.ains(1114680808), 
          StringTable.ains(1114680740), 70, DevExpress.Utils.FormatType.None, string.Empty, true, 
          DevExpress.Utils.HorzAlignment.Default, 
          DevExpress.Data.ColumnSortOrder.None) 
      });      
    table = null;
  }
/*
//-------------------- PUBLIC METHODS END --------------------------- //
*/    
}
