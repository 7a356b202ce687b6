/*
 * Builds and keeps one single-row DataTable of report header values, with every column name looked
 * up through StringTable. The constructor defines thirty-nine columns, then fills only the first
 * nine from AppSettings flags or AppSettingsCache entries. Callers can overwrite one cell at a
 * time with UpdateField and get the table from GetTable, which rewrites two cells on each call. In
 * trial mode it also overwrites four name and address cells with preset values. Every method works
 * on row 0, so the constructor must run before any other call.
 */
#region

using System.Data;
using System.Drawing;

#endregion

internal sealed class EntryTable
{
    /// <summary>
    /// Created once with its name from StringTable; GetTable returns this same instance rather than
    /// a copy, so any changes a caller makes persist into later calls.
    /// </summary>
    private readonly DataTable _dtReport = new DataTable(StringTable.Get(1115078079));

    public EntryTable()
    {
        RequestTableRpt();
    }

    /// <summary>
    /// Columns with no type argument default to string; only the Image column and the decimal
    /// column below are typed.
    /// </summary>
    private void RequestTableRpt()
    {
        _dtReport.Columns.Add(StringTable.Get(1114687375));
        _dtReport.Columns.Add(StringTable.Get(1114687395));
        _dtReport.Columns.Add(StringTable.Get(1114686571));
        _dtReport.Columns.Add(StringTable.Get(1114686545));
        _dtReport.Columns.Add(StringTable.Get(1114686543));
        _dtReport.Columns.Add(StringTable.Get(1114833607));
        _dtReport.Columns.Add(StringTable.Get(1114858166));
        _dtReport.Columns.Add(StringTable.Get(1114686504));
        _dtReport.Columns.Add(StringTable.Get(1114686674));
        // Typed as Image so that GetTable can store the cached logo object in this cell.
        _dtReport.Columns.Add(StringTable.Get(1115077105), typeof(Image));
        _dtReport.Columns.Add(StringTable.Get(1115077100));
        _dtReport.Columns.Add(StringTable.Get(1114686718));
        _dtReport.Columns.Add(StringTable.Get(1114642558));
        _dtReport.Columns.Add(StringTable.Get(1114642528));
        _dtReport.Columns.Add(StringTable.Get(1115077020));
        _dtReport.Columns.Add(StringTable.Get(1115077006));
        _dtReport.Columns.Add(StringTable.Get(1115077040));
        _dtReport.Columns.Add(StringTable.Get(1115077026));
        _dtReport.Columns.Add(StringTable.Get(1115080276));
        _dtReport.Columns.Add(StringTable.Get(1115080262));
        _dtReport.Columns.Add(StringTable.Get(1115080296));
        _dtReport.Columns.Add(StringTable.Get(1115080219));
        _dtReport.Columns.Add(StringTable.Get(1115080192));
        _dtReport.Columns.Add(StringTable.Get(1115080244));
        _dtReport.Columns.Add(StringTable.Get(1115080408));
        _dtReport.Columns.Add(StringTable.Get(1115080397));
        _dtReport.Columns.Add(StringTable.Get(1114698715), typeof(decimal));
        _dtReport.Columns.Add(StringTable.Get(1115080442));
        _dtReport.Columns.Add(StringTable.Get(1115080439));
        _dtReport.Columns.Add(StringTable.Get(1115080420));
        _dtReport.Columns.Add(StringTable.Get(1115080337));
        _dtReport.Columns.Add(StringTable.Get(1115080334));
        _dtReport.Columns.Add(StringTable.Get(1115080379));
        _dtReport.Columns.Add(StringTable.Get(1115080360));
        _dtReport.Columns.Add(StringTable.Get(1115080357));
        _dtReport.Columns.Add(StringTable.Get(1115080530));
        _dtReport.Columns.Add(StringTable.Get(1115080527));
        _dtReport.Columns.Add(StringTable.Get(1115080573));
        _dtReport.Columns.Add(StringTable.Get(1115080555));

        // Columns after the first nine keep DBNull in this row until UpdateField or GetTable
        // writes them.
        DataRow dr = _dtReport.NewRow();

        // The same cache key read in the else branch is read again for the last column filled
        // below, so both cells can hold the same value.
        if (AppSettings.UseCompanyName)
        {
            dr[StringTable.Get(1114687375)] = AppSettings.CompanyName;
        }
        else
        {
            dr[StringTable.Get(1114687375)] = AppSettingsCache.GetValue2(StringTable.Get(1114687412));
        }

        if (AppSettings.UseCompanyAddress)
        {
            dr[StringTable.Get(1114687395)] = AppSettings.CompanyAddress;
            // This branch stores an empty string in the second address column, while the else
            // branch reads that column from the cache.
            dr[StringTable.Get(1114686571)] = string.Empty;
            dr[StringTable.Get(1114686545)] = AppSettings.CompanyAddress2;
            dr[StringTable.Get(1114686543)] = AppSettings.CompanyAddress3;
            dr[StringTable.Get(1114833607)] = AppSettings.CompanyContact1;
            dr[StringTable.Get(1114858166)] = AppSettings.CompanyContact2;
        }
        else
        {
            dr[StringTable.Get(1114687395)] = AppSettingsCache.GetValue2(StringTable.Get(1114686585));
            dr[StringTable.Get(1114686571)] = AppSettingsCache.GetValue2(StringTable.Get(1114686489));
            dr[StringTable.Get(1114686545)] = AppSettingsCache.GetValue2(StringTable.Get(1114686475));
            dr[StringTable.Get(1114686543)] = AppSettingsCache.GetValue2(StringTable.Get(1114686522));
            dr[StringTable.Get(1114833607)] = AppSettingsCache.GetValue2(StringTable.Get(1114755646));
            dr[StringTable.Get(1114858166)] = AppSettingsCache.GetValue2(StringTable.Get(1114755630));
        }

        dr[StringTable.Get(1114686504)] = AppSettingsCache.GetValue2(StringTable.Get(1114686499));
        dr[StringTable.Get(1114686674)] = AppSettingsCache.GetValue2(StringTable.Get(1114687412));

        // This is the row that UpdateField and GetTable reach as Rows[0].
        _dtReport.Rows.Add(dr);
    }

    /// <summary>
    /// Writes the value col into the cell whose column name is col1 in row 0; a name matching no
    /// column makes the DataRow indexer throw.
    /// </summary>
    public void UpdateField(string col1, string col)
    {
        DataRow dr1 = _dtReport.Rows[0];
        dr1.BeginEdit();
        dr1[col1] = col;
        dr1.EndEdit();
    }

    public DataTable GetTable()
    {
        // These writes change the stored row in place, so the preset values stay there after the
        // call returns.
        if (AppState.CurrentMode == AppState.LicenseLevel.Trial)
        {
            DataRow dr = _dtReport.Rows[0];
            dr.BeginEdit();
            dr[StringTable.Get(1114687375)] = AppSettings.PresetCompanyName;
            dr[StringTable.Get(1114687395)] = AppSettings.PresetCompanyAddress;
            dr[StringTable.Get(1114686571)] = AppSettings.PresetCompanyAddress2;
            dr[StringTable.Get(1114686545)] = AppSettings.PresetCompanyAddress3;
            dr.EndEdit();
        }
        DataRow dr2 = _dtReport.Rows[0];
        dr2.BeginEdit();
        // Refreshed on every call, so the returned table carries the current logo and
        // ChildSettings values.
        dr2[StringTable.Get(1115077105)] = AppSettingsCache.Logo;
        dr2[StringTable.Get(1115077100)] = PermissionChecker.ChildSettings;
        dr2.EndEdit();
        return _dtReport;
    }
}
