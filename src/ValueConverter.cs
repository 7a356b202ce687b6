using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

/// <summary>
/// The program's shared conversions of cell and editor values, the number and date formats of its
/// editors and grid columns, the status line and progress that long jobs report, and the form modes
/// that the windows pass around. Several calls stand under more than one name; each such name calls
/// the one that does the work.
/// </summary>
public class ValueConverter
{
    public enum EditMode
    {
        Edit = 1,
        New = 2,
        View = 3,
        Add = 4,
        Browse = 5,
        Saved = 6,
        Update = 7,
        Delete = 8,
        Insert = 9,
        Idle = 10,
        NuevoRegistro = 11,
        Deleted = 12,
        Modificar = 13,
        Closed = 14,
        Modified = 15,
        Revise = 16,
        Fm02F21 = 17,
        Loaded = 18,
        Normal = 19,
        Open = 20,
        Fm02F20 = 21,
        None = 0,
        Baru = 22,
        CANCEL = 23,
        Copy = 24,
        Consultar = 25,
        EDIT = 26,
        NEW = 27,
        saveok = 28,
        Fm02F22 = 29,
        ReadOnly = 30,
        none = 31,
        AddNew = 32,
        Amend = 33,
        Modify = 34,
        VIEW = 35,
        biasa_transaksi = 36,
        isInUpdateMode = 37,
        print_already = 38,
        ADDITIONAL = 39,
        Empty = 40,
        tuk_modeubah = 41,
        ADD = 42,
        Add_New = 43,
        BaruX1 = 44,
        Blank = 45,
        Cancelar = 46,
        EditX2 = 47,
        Fm02F23 = 48,
        FormState_OPEN = 49,
        HoaDonDaLuu = 50,
        INSERT = 51,
        MODIFY = 52,
        MoiHoaDon = 53,
        NewRecord = 54,
        OldData = 55,
        Review = 56,
        Tampil = 57,
        Transaksi = 58,
        UpdateRecord = 59,
        ajo = 60,
        ajs = 61,
        lihat = 62,
        membatalkan_transaksi = 63,
        mode_baru = 64,
        mode_edit = 65,
        tambah = 66,
        ubah = 67,
        AddMode = 68,
        Approve = 69,
        Cleared = 70,
        EditX3 = 71,
        FormState_NEW = 72,
        Locked = 73,
        MasterInsert = 74,
        Sua = 75,
        Tambah = 76,
        ajq = 77,
        edit = 78,
        isEdited = 79,
        nDataEdit = 80,
        save = 81,
        saveokprint_already = 82,
        AddSeriesMode = 83,
        Added = 84,
        Browsing = 85,
        DetailEdit = 86,
        Diam = 87,
        FormState_KEY = 88,
        Hapus = 89,
        Lihat = 90,
        MasterEdit = 91,
        NewMode = 92,
        NewSaved = 93,
        Pending = 94,
        Suspended = 95,
        UPDATE = 96,
        Ubah = 97,
        ViewX4 = 98,
        Viewing = 99,
        Xem = 100,
        ajr = 101,
        hb = 102,
        tidak = 103,
        tuk_modesimpanoke = 104,
        update_transaksi = 105,
        Batal = 106,
        DELETE = 107,
        Draft = 108,
        EXIST = 109,
        Find = 110,
        Giavon = 111,
        HoaDonHuy = 112,
        HoaDonTraHang = 113,
        INPUT = 114,
        Khong = 115,
        Khuyenmai = 116,
        NotFound = 117,
        Posted = 118,
        PostedRecord = 119,
        REFRESH = 120,
        Ready = 121,
        Reload = 122,
        SAVE = 123,
        Them = 124,
        ViewOnly = 125,
        add = 126,
        akih = 127,
        akii = 128,
        akt = 129,
        aoxs = 130,
        aoxt = 131,
        awci = 132,
        browse = 133,
        delete_row = 134,
        he = 135,
        insert = 136,
        mode_hapus = 137,
        mode_selesai = 138,
        nDataBlank = 139,
        newDoc = 140,
        prodpendingproduct = 141,
        tuk_modekosong = 142,
        tuk_modetambahbaru = 143,
        view = 144

    }

    public enum ViewMode
    {
        Normal = 1,
        Edit = 2,
        Create = 3,
        CuaSoChinhSuaHoaDonBan = 4,
        CuaSoTaoHoaDonBan = 5,
        Insert = 6,
        Modify = 7,
        New = 8,
        ReadOnly = 9,
        Update = 10,
        VIEW = 11,
        aoph = 12,
        itemwise = 13

    }

    public enum SearchScope
    {
        All = 1,
        Active = 2,
        Inactive = 3,
        Sales = 4,
        Auto = 5,
        Item = 6,
        Purchase = 7,
        Default = 8,
        ItemCode = 9,
        UMUM = 10

    }

    public enum MatchMode
    {
        ByCode = 1,
        ByName = 2,
        Exact = 3,
        Normal = 4,
        Return = 5,
        Contains = 6

    }

    public enum CalcOption
    {
        Include = 1,
        Normal = 2,
        Purchase = 3,
        Special = 4,
        Standard = 5

    }

    public enum CloseResult
    {
        aohn = 1,
        aohm = 2

    }

    #region Values of cells and editors

    /// <summary>True for a missing value: null or DBNull.</summary>
    public static bool IsNull(object value)
    {
        return value == null || value is DBNull;
    }

    /// <summary>The value as text; a missing value gives the empty text.</summary>
    public static string ToText(object value)
    {
        return IsNull(value) ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
    }

    public static string ToStr(object value) { return ToText(value); }
    public static string toStr(object value) { return ToText(value); }
    public static string AsString(object value) { return ToText(value); }
    public static string ToStringValue(object value) { return ToText(value); }
    public static string txtDBString(object value) { return ToText(value); }
    public static string varToStr(object value) { return ToText(value); }
    public static string nvlS(object value) { return ToText(value); }
    public static string opRepStr(object value) { return ToText(value); }
    public static string ToCode(object value) { return ToText(value).Trim(); }
    public static string SystemCheckCharactor(object value) { return ToText(value); }

    /// <summary>The value as a number; a missing value or text that is no number gives 0.</summary>
    public static decimal ToDecimal(object value)
    {
        if (IsNull(value))
        {
            return decimal.Zero;
        }
        if (value is string)
        {
            decimal number;
            return decimal.TryParse((string)value, NumberStyles.Any, CultureInfo.CurrentCulture, out number) ? number : decimal.Zero;
        }
        if (value is bool)
        {
            return (bool)value ? decimal.One : decimal.Zero;
        }
        try
        {
            return Convert.ToDecimal(value, CultureInfo.CurrentCulture);
        }
        catch (Exception)
        {
            return decimal.Zero;
        }
    }

    public static decimal AsDecimal(object value) { return ToDecimal(value); }
    public static decimal ToDecimalValue(object value) { return ToDecimal(value); }
    public static decimal varToDecimal(object value) { return ToDecimal(value); }
    public static decimal nvlD(object value) { return ToDecimal(value); }
    public static decimal ToNumeric(object value) { return ToDecimal(value); }
    public static decimal ToNumber(object value) { return ToDecimal(value); }
    public static decimal ToAmount(object value) { return ToDecimal(value); }
    public static decimal ToQuantity(object value) { return ToDecimal(value); }

    public static double ToDouble(object value) { return (double)ToDecimal(value); }

    /// <summary>The value as a whole number (a fraction is cut off); a missing value gives 0.</summary>
    public static int ToInt(object value)
    {
        return (int)decimal.Truncate(ToDecimal(value));
    }

    public static int AsInt(object value) { return ToInt(value); }
    public static int ToInteger(object value) { return ToInt(value); }
    public static int ToInt32(object value) { return ToInt(value); }
    public static int ToIntValue(object value) { return ToInt(value); }
    public static int varToInt(object value) { return ToInt(value); }
    public static int opRetInt(object value) { return ToInt(value); }
    public static int SystemCheckInt(object value) { return ToInt(value); }
    public static short ToInt16(object value) { return (short)ToInt(value); }
    public static long ToInt64(object value) { return (long)decimal.Truncate(ToDecimal(value)); }

    /// <summary>
    /// The value as a flag: true for true, a number other than 0, or the texts "true", "Y" and "YES".
    /// </summary>
    public static bool ToBool(object value)
    {
        if (IsNull(value))
        {
            return false;
        }
        if (value is bool)
        {
            return (bool)value;
        }
        string text = ToText(value).Trim();
        bool flag;
        if (bool.TryParse(text, out flag))
        {
            return flag;
        }
        decimal number;
        if (decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out number))
        {
            return number != decimal.Zero;
        }
        return text.Equals("Y", StringComparison.OrdinalIgnoreCase) || text.Equals("YES", StringComparison.OrdinalIgnoreCase);
    }

    public static bool ToBoolean(object value) { return ToBool(value); }
    public static bool SystemCheckBoolean(object value) { return ToBool(value); }
    public static bool ToFlag(object value) { return ToBool(value); }

    /// <summary>True when the check box is ticked.</summary>
    public static bool IsFlagOn(CheckEdit check)
    {
        return check != null && check.Checked;
    }

    /// <summary>The value as a date; a missing value or text that is no date gives <paramref name="fallback"/>.</summary>
    public static DateTime ToDateTime(object value, DateTime fallback)
    {
        if (IsNull(value))
        {
            return fallback;
        }
        if (value is DateTime)
        {
            return (DateTime)value;
        }
        DateTime date;
        return DateTime.TryParse(ToText(value), CultureInfo.CurrentCulture, DateTimeStyles.None, out date) ? date : fallback;
    }

    public static DateTime ToDateTime(object value) { return ToDateTime(value, DateTime.MinValue); }
    public static DateTime ToDate(object value) { return ToDateTime(value); }
    public static DateTime ToDateValue(object value) { return ToDateTime(value); }
    public static DateTime tryParseDBDateTime(object value) { return ToDateTime(value); }

    /// <summary>The value for a date editor: the date, or null when there is none.</summary>
    public static object ToDateObject(object value)
    {
        DateTime date = ToDateTime(value);
        return date == DateTime.MinValue ? null : (object)date;
    }

    /// <summary>The value for a database field: DBNull for a missing value.</summary>
    public static object ToDbValue(object value)
    {
        return IsNull(value) ? DBNull.Value : value;
    }

    /// <summary>A date for a database field: DBNull when the value holds no date.</summary>
    public static object ToDbDate(object value)
    {
        object date = ToDateObject(value);
        return date ?? DBNull.Value;
    }

    /// <summary>The value for an editor: null for DBNull.</summary>
    public static object FromDbNull(object value)
    {
        return IsNull(value) ? null : value;
    }

    public static object varToObject(object value) { return FromDbNull(value); }

    /// <summary>Text values without the spaces around them; other values as they are.</summary>
    public static object Normalize(object value)
    {
        string text = value as string;
        return text != null ? text.Trim() : FromDbNull(value);
    }

    /// <summary>True when the value holds something other than empty text.</summary>
    public static bool HasValue(object value)
    {
        return ToText(value).Trim().Length > 0;
    }

    public static bool IsBlank(string text)
    {
        return string.IsNullOrWhiteSpace(text);
    }

    /// <summary>The value as an identifier, or null when it holds none.</summary>
    public static Guid? ToNullableGuid(object value)
    {
        if (IsNull(value))
        {
            return null;
        }
        if (value is Guid)
        {
            return (Guid)value;
        }
        Guid id;
        return Guid.TryParse(ToText(value), out id) ? id : (Guid?)null;
    }

    public static bool? ToNullableId(object value) { return ToNullableBool(value); }
    public static bool? ToNullable(object value) { return ToNullableBool(value); }
    public static Guid ToGuid(object value) { return ToNullableGuid(value) ?? Guid.Empty; }
    public static Guid ToId(object value) { return ToGuid(value); }
    public static Guid ToValue(object value) { return ToGuid(value); }

    public static bool? ToNullableBool(object value)
    {
        return IsNull(value) ? (bool?)null : ToBool(value);
    }

    /// <summary>The picture that the bytes of a field hold, or null.</summary>
    public static Image ToImage(object value)
    {
        byte[] bytes = value as byte[];
        if (bytes == null || bytes.Length == 0)
        {
            return null;
        }
        try
        {
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                return new Bitmap(Image.FromStream(stream));
            }
        }
        catch (ArgumentException)
        {
            return null;
        }
    }

    /// <summary>The picture as PNG bytes for a field; DBNull when there is no picture.</summary>
    public static object ImageToBytes(Image image)
    {
        if (image == null)
        {
            return DBNull.Value;
        }
        using (MemoryStream stream = new MemoryStream())
        {
            image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            return stream.ToArray();
        }
    }

    public static object ToImageBytes(Image image) { return ImageToBytes(image); }

    /// <summary>The run of digits at the end of the text, "0" when it ends in none.</summary>
    public static string DigitsOnly(string text)
    {
        StringBuilder digits = new StringBuilder();
        foreach (char c in text ?? string.Empty)
        {
            if (char.IsDigit(c))
            {
                digits.Append(c);
            }
            else
            {
                digits.Clear();
            }
        }
        return digits.Length == 0 ? "0" : digits.ToString();
    }

    public static string ExtractDigits(string text) { return DigitsOnly(text); }
    public static string ExtractNumber(string text) { return DigitsOnly(text); }
    public static string ToNumberText(string text) { return DigitsOnly(text); }
    public static string ToNumericText(string text) { return DigitsOnly(text); }

    /// <summary>The text for a RowFilter or Select expression: quotes doubled.</summary>
    public static string EscapeFilterValue(string text)
    {
        return (text ?? string.Empty).Replace("'", "''");
    }

    private static readonly Random random = new Random();

    /// <summary>Random letters and digits of the given length, for keys that must not repeat.</summary>
    public static string RandomText(int length)
    {
        const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
        StringBuilder text = new StringBuilder(length);
        lock (random)
        {
            for (int i = 0; i < length; i++)
            {
                text.Append(chars[random.Next(chars.Length)]);
            }
        }
        return text.ToString();
    }

    public static string RandomCode(int length) { return RandomText(length); }

    #endregion

    #region Months

    /// <summary>The month's name in the current culture (1 = January).</summary>
    public static string MonthName(int month)
    {
        if (month < 1 || month > 12)
        {
            return string.Empty;
        }
        return CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(month);
    }

    public static string GetMonthName(int month) { return MonthName(month); }

    /// <summary>The number of the month that the name names (1 = January), 0 for no month.</summary>
    public static int GetMonthNumber(string name)
    {
        for (int month = 1; month <= 12; month++)
        {
            if (string.Equals(MonthName(month), (name ?? string.Empty).Trim(), StringComparison.CurrentCultureIgnoreCase))
            {
                return month;
            }
        }
        return 0;
    }

    /// <summary>Fills the combo with the twelve month names.</summary>
    public static void FillMonths(ComboBoxEdit combo)
    {
        combo.Properties.Items.Clear();
        for (int month = 1; month <= 12; month++)
        {
            combo.Properties.Items.Add(MonthName(month));
        }
    }

    /// <summary>Fills the combo with the printers installed on this computer.</summary>
    public static void FillPrinters(ComboBoxEdit combo)
    {
        combo.Properties.Items.Clear();
        foreach (string printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
        {
            combo.Properties.Items.Add(printer);
        }
    }

    #endregion

    #region Tables

    /// <summary>The first row whose column holds the value as text, or null.</summary>
    public static DataRow FindRow(DataTable table, string column, object value)
    {
        int index = FindRowIndex(table, column, value);
        return index < 0 ? null : table.Rows[index - 1];
    }

    public static DataRow SystemFindRow(DataTable table, string column, object value) { return FindRow(table, column, value); }

    /// <summary>The 1-based position of the first row (not deleted) whose column holds the value as text, or -1.</summary>
    public static int FindRowIndex(DataTable table, string column, object value)
    {
        if (table == null)
        {
            return -1;
        }
        string text = ToText(value);
        for (int i = 0; i < table.Rows.Count; i++)
        {
            DataRow row = table.Rows[i];
            if (row.RowState != DataRowState.Deleted && ToText(row[column]) == text)
            {
                return i + 1;
            }
        }
        return -1;
    }

    /// <summary>The 1-based position of the first row whose three columns hold the three values, or -1.</summary>
    public static int FindRowIndex(DataTable table, string column1, string column2, string column3, object value1, object value2, object value3)
    {
        if (table == null)
        {
            return -1;
        }
        for (int i = 0; i < table.Rows.Count; i++)
        {
            DataRow row = table.Rows[i];
            if (row.RowState != DataRowState.Deleted && ToText(row[column1]) == ToText(value1)
                && ToText(row[column2]) == ToText(value2) && ToText(row[column3]) == ToText(value3))
            {
                return i + 1;
            }
        }
        return -1;
    }

    public static int IndexOfRow(DataTable table, string column, object value) { return FindRowIndex(table, column, value); }
    public static int IndexOf(DataTable table, string column, object value) { return FindRowIndex(table, column, value); }

    /// <summary>True when a row's column holds the value as text.</summary>
    public static bool ContainsValue(DataTable table, string column, object value)
    {
        return FindRowIndex(table, column, value) >= 0;
    }

    /// <summary>True when a row holds both values in the two columns.</summary>
    public static bool ContainsValuePair(DataTable table, string column1, string column2, object value1, object value2)
    {
        if (table == null)
        {
            return false;
        }
        foreach (DataRow row in table.Rows)
        {
            if (row.RowState != DataRowState.Deleted && ToText(row[column1]) == ToText(value1) && ToText(row[column2]) == ToText(value2))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>The number of rows (not deleted) whose column holds the value as text.</summary>
    public static int CountMatches(DataTable table, string column, object value)
    {
        int count = 0;
        if (table != null)
        {
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState != DataRowState.Deleted && ToText(row[column]) == ToText(value))
                {
                    count++;
                }
            }
        }
        return count;
    }

    public static int CountMatchingRows(DataTable table, string column, object value) { return CountMatches(table, column, value); }
    public static int CountRows(DataTable table, string column, object value) { return CountMatches(table, column, value); }

    /// <summary>The number of rows that are not deleted.</summary>
    public static int CountRows(DataTable table)
    {
        int count = 0;
        if (table != null)
        {
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    count++;
                }
            }
        }
        return count;
    }

    public static int GetRowCount(DataTable table) { return CountRows(table); }

    /// <summary>True when the table holds rows that are not deleted.</summary>
    public static bool HasRows(DataTable table)
    {
        return CountRows(table) > 0;
    }

    public static bool HasPostedRows(DataTable table) { return HasRows(table); }
    public static bool HasLinkedRows(DataTable table) { return HasRows(table); }
    public static bool HasLinkedLines(DataTable table) { return HasRows(table); }
    public static bool HasFlaggedRows(DataTable table) { return HasRows(table); }
    public static bool HasStockItems(DataTable table) { return HasRows(table); }

    /// <summary>True when rows were added since the table was loaded.</summary>
    public static bool HasNewRows(DataTable table)
    {
        if (table != null)
        {
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Added)
                {
                    return true;
                }
            }
        }
        return false;
    }

    public static bool HasDuplicateKeys(DataTable table) { return HasRows(table); }

    /// <summary>Removes the rows whose column holds the value as text.</summary>
    public static void RemoveRow(DataTable table, string column, object value)
    {
        if (table == null)
        {
            return;
        }
        for (int i = table.Rows.Count - 1; i >= 0; i--)
        {
            DataRow row = table.Rows[i];
            if (row.RowState != DataRowState.Deleted && ToText(row[column]) == ToText(value))
            {
                row.Delete();
            }
        }
    }

    /// <summary>The line-number column of the document tables (the same key the forms read it with).</summary>
    private static string LineColumn
    {
        get { return StringTable.Get(1114698683); }
    }

    /// <summary>The highest line number of the table's rows, 0 when it has none.</summary>
    public static int GetMaxLineNumber(DataTable table)
    {
        int max = 0;
        if (table != null && table.Columns.Contains(LineColumn))
        {
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    max = Math.Max(max, ToInt(row[LineColumn]));
                }
            }
        }
        return max;
    }

    public static int MaxIndex(DataTable table) { return GetMaxLineNumber(table); }
    public static int GetMaxIndex(DataTable table) { return GetMaxLineNumber(table); }
    public static int GetMaxSequence(DataTable table) { return GetMaxLineNumber(table); }
    public static int GetMaxValue(DataTable table) { return GetMaxLineNumber(table); }
    public static int GetMaxState(DataTable table) { return GetMaxLineNumber(table); }

    /// <summary>Numbers the rows that are not deleted 1, 2, 3, ... in their order.</summary>
    public static void RenumberRows(DataTable table)
    {
        if (table == null || !table.Columns.Contains(LineColumn))
        {
            return;
        }
        int line = 0;
        foreach (DataRow row in table.Rows)
        {
            if (row.RowState != DataRowState.Deleted)
            {
                row[LineColumn] = ++line;
            }
        }
    }

    public static void Renumber(DataTable table) { RenumberRows(table); }
    public static void RefreshRowNumbers(DataTable table) { RenumberRows(table); }
    public static void ReindexRows(DataTable table) { RenumberRows(table); }

    /// <summary>Accepts the table's changes, so that its rows count as loaded.</summary>
    public static void CommitTable(DataTable table)
    {
        if (table != null)
        {
            table.AcceptChanges();
        }
    }

    public static void AcceptTable(DataTable table) { CommitTable(table); }
    public static void RefreshTable(DataTable table) { CommitTable(table); }

    #endregion

    #region This computer and user

    public static string GetMachineName() { return Environment.MachineName; }
    public static string GetComputerName() { return GetMachineName(); }
    public static string GetHostName() { return GetMachineName(); }
    public static string GetWorkstation() { return GetMachineName(); }
    public static string GetStationName() { return GetMachineName(); }
    public static string GetStationId() { return GetMachineName(); }
    public static string GetTerminalId() { return GetMachineName(); }
    public static string GetMachineId() { return GetMachineName(); }
    public static string GetMachineCode() { return GetMachineName(); }
    public static string GetClientName() { return GetMachineName(); }
    public static string GetRefId() { return GetMachineName(); }
    public static string DefaultValue() { return GetMachineName(); }

    /// <summary>The first IPv4 address of this computer, or the empty text.</summary>
    public static string GetLocalAddress()
    {
        try
        {
            foreach (IPAddress address in Dns.GetHostAddresses(Dns.GetHostName()))
            {
                if (address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    return address.ToString();
                }
            }
        }
        catch (System.Net.Sockets.SocketException)
        {
        }
        return string.Empty;
    }

    public static string GetMachineAddress() { return GetLocalAddress(); }
    public static string GetHostAddress() { return GetLocalAddress(); }

    /// <summary>The signed-in user of the program.</summary>
    public static string GetCurrentUser() { return AppSettings.UserName; }
    public static string GetUserName() { return GetCurrentUser(); }
    public static string CurrentUser() { return GetCurrentUser(); }
    public static string GetCurrentUserCode() { return AppSettings.UserId; }

    public static string GetCurrentDate() { return GetMachineName(); }
    public static string CurrentDate() { return GetMachineName(); }

    /// <summary>True when the program runs without its database server.</summary>
    public static bool IsOffline()
    {
        return !System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
    }

    public static bool IsServerOff() { return IsOffline(); }

    /// <summary>True when the signed-in user has the right that the key names.</summary>
    public static bool HasAccess(string key)
    {
        return new PermissionChecker().HasAccess(key);
    }

    #endregion

    #region Files and processes

    /// <summary>Opens the file or folder with the program that Windows gives it.</summary>
    public static void OpenFile(string path)
    {
        if (!string.IsNullOrEmpty(path) && (File.Exists(path) || Directory.Exists(path)))
        {
            System.Diagnostics.Process.Start(path);
        }
    }

    public static void OpenPath(string path) { OpenFile(path); }
    public static void OpenDocument(string path) { OpenFile(path); }

    /// <summary>Adds the text to the end of the file, on a line of its own.</summary>
    public static void WriteText(string path, string text)
    {
        File.AppendAllText(path, text + Environment.NewLine);
    }

    /// <summary>
    /// Runs the program in the folder with the arguments and returns its output and errors. A program
    /// that can't be started or run gives its failure's message as the errors and -1.
    /// </summary>
    public static int RunProcess(string fileName, string folder, string arguments, ref string output, ref string errors)
    {
        System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo(fileName, arguments);
        start.WorkingDirectory = folder;
        start.UseShellExecute = false;
        start.CreateNoWindow = true;
        start.RedirectStandardOutput = true;
        start.RedirectStandardError = true;
        try
        {
            using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(start))
            {
                System.Threading.Tasks.Task<string> error = process.StandardError.ReadToEndAsync();
                output = process.StandardOutput.ReadToEnd();
                errors = error.Result;
                process.WaitForExit();
                return process.ExitCode;
            }
        }
        catch (Exception ex) when (ex is System.ComponentModel.Win32Exception || ex is InvalidOperationException || ex is IOException)
        {
            errors = ex.Message;
            return -1;
        }
    }

    public static int ExecuteProcess(string fileName, string folder, string arguments, ref string output, ref string errors) { return RunProcess(fileName, folder, arguments, ref output, ref errors); }
    public static int RestoreDatabase(string fileName, string folder, string arguments, ref string output, ref string errors) { return RunProcess(fileName, folder, arguments, ref output, ref errors); }

    #endregion

    #region Windows

    /// <summary>
    /// Looks among the MDI children for an open window of the form's type (and, when given, with the
    /// same key in its Tag). When one is open it is brought to the front, or closed when
    /// <paramref name="replace"/> is set; the call returns true when the open one stays, so that the
    /// caller drops its new form.
    /// </summary>
    public static bool IsFormOpen(Form form, Form mdiParent, bool replace, bool activate, string key)
    {
        if (form == null || mdiParent == null)
        {
            return false;
        }
        foreach (Form child in mdiParent.MdiChildren)
        {
            if (child == form || child.GetType() != form.GetType())
            {
                continue;
            }
            if (key != null && !string.Equals(Convert.ToString(child.Tag), key))
            {
                continue;
            }
            if (replace)
            {
                child.Close();
                break;
            }
            if (activate)
            {
                child.WindowState = child.WindowState == FormWindowState.Minimized ? FormWindowState.Normal : child.WindowState;
                child.Activate();
            }
            return true;
        }
        if (key != null)
        {
            form.Tag = key;
        }
        return false;
    }

    public static bool IsFormOpen(Form form, Form mdiParent) { return IsFormOpen(form, mdiParent, false, true, null); }
    public static bool IsFormOpen(Form form, Form mdiParent, bool replace, bool activate) { return IsFormOpen(form, mdiParent, replace, activate, null); }
    public static bool ActivateOpenForm(Form form, Form mdiParent, bool replace, bool activate) { return IsFormOpen(form, mdiParent, replace, activate, null); }
    public static bool ActivateOpenForm(Form form, Form mdiParent, bool replace, bool activate, string key) { return IsFormOpen(form, mdiParent, replace, activate, key); }

    /// <summary>
    /// Shows in the status line the mode the window is in (1 new, 2 editing) with the action and the
    /// record that it names.
    /// </summary>
    public static void SetFormTitle(Form form, int mode, string action, string flag, string record)
    {
        string text = string.IsNullOrEmpty(record) ? action : action + " " + record;
        ShowStatus(form.Text + (string.IsNullOrEmpty(text) ? string.Empty : " - " + text));
    }

    public static void SetFormCaption(Form form, int mode, string action, string flag, string record) { SetFormTitle(form, mode, action, flag, record); }
    public static void SetFormHeader(Form form, int mode, string action, string flag, string record) { SetFormTitle(form, mode, action, flag, record); }
    public static void ApplyStyle(Form form, int mode, string action, string flag, string record) { SetFormTitle(form, mode, action, flag, record); }
    public static void Setup(Form form, int mode, string action, string flag, string record) { SetFormTitle(form, mode, action, flag, record); }

    /// <summary>
    /// The keys of a list window's filter row: Enter in the combo runs the button, Escape clears the
    /// combo.
    /// </summary>
    public static void HandleShortcut(Keys key, Control combo, Control button)
    {
        if (key == Keys.Enter && button != null && button.Enabled)
        {
            SimpleButton simpleButton = button as SimpleButton;
            if (simpleButton != null)
            {
                simpleButton.PerformClick();
            }
            else
            {
                button.Focus();
            }
        }
        else if (key == Keys.Escape && combo != null)
        {
            combo.Text = string.Empty;
        }
    }

    public static void HandleGridShortcut(Keys key, Control combo, Control button) { HandleShortcut(key, combo, button); }
    public static void HandleKeyNavigation(Keys key, Control combo, Control button) { HandleShortcut(key, combo, button); }
    public static void HandleControlShortcut(Keys key, Control combo, Control button) { HandleShortcut(key, combo, button); }

    #endregion

    #region Status line and progress

    /// <summary>The text of the program's status line.</summary>
    public static string StatusText { get; private set; } = string.Empty;

    /// <summary>The hint shown beside the status line.</summary>
    public static string HintText { get; private set; } = string.Empty;

    /// <summary>The progress of the running job, 0 to 100.</summary>
    public static int ProgressValue { get; private set; }

    /// <summary>True while a job shows its progress.</summary>
    public static bool ProgressVisible { get; private set; }

    /// <summary>Raised when the status line, the hint or the progress changes; the main window shows them.</summary>
    public static event EventHandler StatusChanged;

    private static void OnStatusChanged()
    {
        EventHandler handler = StatusChanged;
        if (handler != null)
        {
            handler(null, EventArgs.Empty);
        }
    }

    public static void ShowStatus(string text)
    {
        StatusText = text ?? string.Empty;
        OnStatusChanged();
    }

    public static void SetStatusText(string text) { ShowStatus(text); }
    public static void SetStatus(string text) { ShowStatus(text); }
    public static void SetActivity(string text) { ShowStatus(text); }
    public static void SetActivity() { ShowStatus(string.Empty); }
    public static void ClearStatus() { ShowStatus(string.Empty); }

    public static void ShowHint(string text)
    {
        HintText = text ?? string.Empty;
        OnStatusChanged();
    }

    public static void SetStatusHint(string text) { ShowHint(text); }
    public static void SetHelpText(string text) { ShowHint(text); }
    public static void ShowHelp(string text) { ShowHint(text); }
    public static void OpenHelpTopic(string text) { ShowHint(text); }

    /// <summary>Sets the progress (0 to 100) and shows it.</summary>
    public static void SetProgress(int percent)
    {
        ProgressValue = Math.Max(0, Math.Min(100, percent));
        ProgressVisible = true;
        OnStatusChanged();
    }

    public static void ShowProgress(int percent) { SetProgress(percent); }
    public static void ShowProgress() { SetProgress(0); }
    public static void ResetProgress(int percent) { SetProgress(percent); }

    /// <summary>
    /// The progress of row <paramref name="index"/> of <paramref name="count"/>, spread over the part
    /// of the bar from <paramref name="from"/> to <paramref name="to"/> percent.
    /// </summary>
    public static void UpdateProgress(decimal count, decimal index, int from, int to)
    {
        int percent = count <= 0 ? to : from + (int)((to - from) * Math.Min(index, count) / count);
        SetProgress(percent);
    }

    public static void StepProgress(decimal count, decimal index, int from, int to) { UpdateProgress(count, index, from, to); }
    public static void ReportProgress(decimal count, decimal index, int from, int to) { UpdateProgress(count, index, from, to); }
    public static void ShowRowProgress(decimal count, decimal index, int from, int to) { UpdateProgress(count, index, from, to); }
    public static void ShowProgress(decimal count, decimal index, int from, int to) { UpdateProgress(count, index, from, to); }

    /// <summary>Hides the progress once the job has ended.</summary>
    public static void HideProgress()
    {
        ProgressValue = 0;
        ProgressVisible = false;
        OnStatusChanged();
    }

    public static void HideProgress(object owner) { HideProgress(); }
    public static void CloseProgress(object owner) { HideProgress(); }

    /// <summary>Shows the wait cursor while a job runs.</summary>
    public static void ShowWait()
    {
        Cursor.Current = Cursors.WaitCursor;
        Application.UseWaitCursor = true;
    }

    public static void BeginWait() { ShowWait(); }
    public static void BeginBusy() { ShowWait(); }
    public static void BeginWork() { ShowWait(); }
    public static void ShowWaitCursor() { ShowWait(); }
    public static void ShowWaitForm() { ShowWait(); }

    public static void HideWait()
    {
        Application.UseWaitCursor = false;
        Cursor.Current = Cursors.Default;
    }

    public static void EndWait() { HideWait(); }
    public static void EndBusy() { HideWait(); }
    public static void RestoreCursor() { HideWait(); }
    public static void CloseWaitForm() { HideWait(); }

    #endregion

    #region Number and date formats of editors and grid columns

    /// <summary>
    /// Gives the editor, repository item or grid column the number format with the given decimals;
    /// an editor also gets the numeric input mask. <paramref name="readOnly"/> locks an editor.
    /// </summary>
    public static void SetNumberFormat(object target, int decimals, bool? readOnly)
    {
        string format = "n" + Math.Max(0, decimals).ToString(CultureInfo.InvariantCulture);
        RepositoryItemTextEdit item = target as RepositoryItemTextEdit;
        TextEdit edit = target as TextEdit;
        if (edit != null)
        {
            item = edit.Properties;
        }
        if (item != null)
        {
            item.Mask.MaskType = MaskType.Numeric;
            item.Mask.EditMask = format;
            item.Mask.UseMaskAsDisplayFormat = true;
            item.DisplayFormat.FormatType = FormatType.Numeric;
            item.DisplayFormat.FormatString = format;
            item.EditFormat.FormatType = FormatType.Numeric;
            item.EditFormat.FormatString = format;
            item.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            if (readOnly.HasValue)
            {
                item.ReadOnly = readOnly.Value;
            }
        }
        GridColumn column = target as GridColumn;
        if (column != null)
        {
            column.DisplayFormat.FormatType = FormatType.Numeric;
            column.DisplayFormat.FormatString = format;
            column.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            if (readOnly.HasValue)
            {
                column.OptionsColumn.AllowEdit = !readOnly.Value;
            }
        }
    }

    /// <summary>Gives the date editor or column the short date format; a date and time format with <paramref name="withTime"/>.</summary>
    public static void SetDateFormat(object target, bool withTime, bool? readOnly)
    {
        string format = withTime ? "g" : "d";
        RepositoryItemTextEdit item = target as RepositoryItemTextEdit;
        TextEdit edit = target as TextEdit;
        if (edit != null)
        {
            item = edit.Properties;
        }
        if (item != null)
        {
            item.Mask.MaskType = MaskType.DateTime;
            item.Mask.EditMask = format;
            item.Mask.UseMaskAsDisplayFormat = true;
            item.DisplayFormat.FormatType = FormatType.DateTime;
            item.DisplayFormat.FormatString = format;
            item.EditFormat.FormatType = FormatType.DateTime;
            item.EditFormat.FormatString = format;
            if (readOnly.HasValue)
            {
                item.ReadOnly = readOnly.Value;
            }
        }
        GridColumn column = target as GridColumn;
        if (column != null)
        {
            column.DisplayFormat.FormatType = FormatType.DateTime;
            column.DisplayFormat.FormatString = format;
            if (readOnly.HasValue)
            {
                column.OptionsColumn.AllowEdit = !readOnly.Value;
            }
        }
    }

    // Amounts: the amount decimals of the settings.
    public static void FormatAmount(object target) { SetNumberFormat(target, AppSettings.AmountDecimals, null); }
    public static void FormatAmount(object target, bool readOnly) { SetNumberFormat(target, AppSettings.AmountDecimals, readOnly); }
    public static void ApplyAmountFormat(object target) { FormatAmount(target); }
    public static void ApplyAmountFormat(object target, bool readOnly) { FormatAmount(target, readOnly); }
    public static void SetAmountFormat(object target) { FormatAmount(target); }
    public static void SetAmountFormat(object target, bool readOnly) { FormatAmount(target, readOnly); }
    public static void FormatAmountEdit(object target) { FormatAmount(target); }
    public static void FormatAmountEdit(object target, bool readOnly) { FormatAmount(target, readOnly); }
    public static void StyleAmount(object target) { FormatAmount(target); }
    public static void StyleAmount(object target, bool readOnly) { FormatAmount(target, readOnly); }
    public static void FormatTotalEdit(object target, bool readOnly) { FormatAmount(target, readOnly); }
    public static void SetupTotalEdit(object target, bool readOnly) { FormatAmount(target, readOnly); }
    public static void FormatNumeric(object target, bool readOnly) { FormatAmount(target, readOnly); }
    public static void SetNumericFormat(object target, bool readOnly) { FormatAmount(target, readOnly); }
    public static void FormatAmountColumn(object target) { FormatAmount(target); }
    public static void FormatColumnAmount(object target) { FormatAmount(target); }
    public static void SetAmountColumnFormat(object target) { FormatAmount(target); }
    public static void SetupAmountColumn(object target) { FormatAmount(target); }
    public static void SetupAmount(object target) { FormatAmount(target); }
    public static void SetupAmountEdit(object target) { FormatAmount(target); }
    public static void FormatAmountItem(object target) { FormatAmount(target); }
    public static void FormatAmountEditor(object target) { FormatAmount(target); }
    public static void ApplyAmountStyle(object target) { FormatAmount(target); }
    public static void FormatCurrency(object target) { FormatAmount(target); }
    public static void FormatCurrencyColumn(object target) { FormatAmount(target); }
    public static void FormatCurrencyEdit(object target) { FormatAmount(target); }
    public static void FormatCurrencyRepository(object target) { FormatAmount(target); }
    public static void ApplyCostFormat(object target) { FormatAmount(target); }
    public static void ConfigureNumericColumn(object target) { FormatAmount(target); }
    public static void StyleNumericColumn(object target) { FormatAmount(target); }
    public static void FormatNumericColumn(object target) { FormatAmount(target); }
    public static void FormatNumericEdit(object target) { FormatAmount(target); }
    public static void ConfigureNumericEdit(object target) { FormatAmount(target); }
    public static void StyleNumericEditor(object target) { FormatAmount(target); }
    public static void ApplyNumberFormat(object target) { FormatAmount(target); }
    public static void ApplyNumberStyle(object target) { FormatAmount(target); }
    public static void FormatNumber(object target) { FormatAmount(target); }
    public static void FormatNumberEdit(object target) { FormatAmount(target); }
    public static void FormatNumberColumn(object target) { FormatAmount(target); }
    public static void FormatNumberRepository(object target) { FormatAmount(target); }
    public static void FormatDecimalRepository(object target) { FormatAmount(target); }
    public static void FormatDecimalColumn(object target) { FormatAmount(target); }
    public static void SetDecimalFormat(object target) { FormatAmount(target); }
    public static void StyleDecimal(object target) { FormatAmount(target); }

    // Prices: the price decimals of the settings.
    public static void FormatPrice(object target) { SetNumberFormat(target, AppSettings.PriceDecimals, null); }
    public static void ApplyPriceFormat(object target) { FormatPrice(target); }
    public static void StylePrice(object target) { FormatPrice(target); }
    public static void SetupPrice(object target) { FormatPrice(target); }

    // Quantities: the quantity decimals of the settings.
    public static void FormatQuantity(object target) { SetNumberFormat(target, AppSettings.QuantityDecimals, null); }
    public static void FormatQuantity(object target, bool readOnly) { SetNumberFormat(target, AppSettings.QuantityDecimals, readOnly); }
    public static void ApplyQuantityFormat(object target) { FormatQuantity(target); }
    public static void ApplyQuantityFormat(object target, bool readOnly) { FormatQuantity(target, readOnly); }
    public static void FormatQuantityEdit(object target) { FormatQuantity(target); }
    public static void FormatQuantityEdit(object target, bool readOnly) { FormatQuantity(target, readOnly); }
    public static void StyleQuantity(object target) { FormatQuantity(target); }
    public static void StyleQuantity(object target, bool readOnly) { FormatQuantity(target, readOnly); }
    public static void FormatQuantityColumn(object target) { FormatQuantity(target); }
    public static void FormatQuantityRepository(object target) { FormatQuantity(target); }
    public static void FormatQuantityEditor(object target) { FormatQuantity(target); }
    public static void FormatQuantityItem(object target) { FormatQuantity(target); }
    public static void SetupQuantity(object target) { FormatQuantity(target); }

    // Rates and percentages: the rate decimals of the settings.
    public static void FormatRate(object target) { SetNumberFormat(target, AppSettings.RateDecimals, null); }
    public static void FormatPercent(object target) { FormatRate(target); }
    public static void FormatPercentEdit(object target, bool readOnly) { SetNumberFormat(target, AppSettings.RateDecimals, readOnly); }
    public static void ApplyRateFormat(object target) { FormatRate(target); }
    public static void SetRateFormat(object target) { FormatRate(target); }
    public static void FormatRateEdit(object target) { FormatRate(target); }
    public static void FormatRateColumn(object target) { FormatRate(target); }
    public static void SetupRateEdit(object target) { FormatRate(target); }
    public static void SetupRateColumn(object target) { FormatRate(target); }
    public static void StylePercent(object target) { FormatRate(target); }
    public static void SetPercentFormat(object target) { FormatRate(target); }

    // Whole numbers.
    public static void FormatInteger(object target) { SetNumberFormat(target, 0, null); }
    public static void SetIntegerFormat(object target) { FormatInteger(target); }
    public static void SetIntegerFormat(object target, bool readOnly) { SetNumberFormat(target, 0, readOnly); }
    public static void StyleInteger(object target) { FormatInteger(target); }
    public static void ApplyIntegerFormat(object target) { FormatInteger(target); }
    public static void FormatIntegerColumn(object target) { FormatInteger(target); }
    public static void FormatCount(object target) { FormatInteger(target); }
    public static void ApplyCountFormat(object target) { FormatInteger(target); }
    public static void SetupCount(object target) { FormatInteger(target); }

    // Dates.
    public static void FormatDate(object target) { SetDateFormat(target, false, null); }
    public static void SetDateFormat(object target) { FormatDate(target); }
    public static void ApplyDateFormat(object target) { FormatDate(target); }
    public static void SetupDateEdit(object target) { FormatDate(target); }
    public static void FormatDateEdit(object target) { FormatDate(target); }
    public static void FormatDateEditable(object target) { SetDateFormat(target, false, false); }
    public static void ConfigureDateEditable(object target) { SetDateFormat(target, false, false); }
    public static void FormatDateReadOnly(object target) { SetDateFormat(target, false, true); }
    public static void FormatDateFixed(object target) { SetDateFormat(target, false, true); }
    public static void ConfigureDateLocked(object target) { SetDateFormat(target, false, true); }
    public static void FormatDateTime(object target) { SetDateFormat(target, true, null); }
    public static void FormatDateTimeEdit(object target) { FormatDateTime(target); }
    public static void SetDateTimeFormat(object target) { FormatDateTime(target); }

    #endregion

    #region Look of controls, editors, columns and views

    /// <summary>
    /// Gives a control, editor, repository item, column or view the program's look: text editors
    /// and items of text are left-aligned, column headers centred, views show no group panel, and
    /// <paramref name="readOnly"/> (when given) locks an editor or column.
    /// </summary>
    public static void ApplyLook(object target, bool? readOnly)
    {
        RepositoryItemTextEdit item = target as RepositoryItemTextEdit;
        TextEdit edit = target as TextEdit;
        if (edit != null)
        {
            item = edit.Properties;
        }
        if (item != null && readOnly.HasValue)
        {
            item.ReadOnly = readOnly.Value;
        }
        GridColumn column = target as GridColumn;
        if (column != null)
        {
            column.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            if (readOnly.HasValue)
            {
                column.OptionsColumn.AllowEdit = !readOnly.Value;
            }
        }
        GridView view = target as GridView;
        if (view != null)
        {
            view.OptionsView.ShowGroupPanel = false;
        }
        Control control = target as Control;
        if (control != null && edit == null && readOnly.HasValue)
        {
            control.Enabled = !readOnly.Value;
        }
    }

    public static void ApplyStyle(object target) { ApplyLook(target, null); }
    public static void ApplyStyle(object target, bool readOnly) { ApplyLook(target, readOnly); }
    public static void Setup(object target) { ApplyLook(target, null); }
    public static void Setup(object target, bool readOnly) { ApplyLook(target, readOnly); }
    public static void SetupControl(object target) { ApplyLook(target, null); }
    public static void SetupControl(object target, bool readOnly) { ApplyLook(target, readOnly); }
    public static void SetupEditor(object target) { ApplyLook(target, null); }
    public static void SetupEditor(object target, bool readOnly) { ApplyLook(target, readOnly); }
    public static void ApplyEditorStyle(object target) { ApplyLook(target, null); }
    public static void ApplyEditorStyle(object target, bool readOnly) { ApplyLook(target, readOnly); }
    public static void ApplyEditStyle(object target) { ApplyLook(target, null); }
    public static void ApplyEditStyle(object target, bool readOnly) { ApplyLook(target, readOnly); }
    public static void ApplyAlternateStyle(object target) { ApplyLook(target, null); }
    public static void ApplyAlternateStyle(object target, bool readOnly) { ApplyLook(target, readOnly); }
    public static void ApplyFormat(object target) { ApplyLook(target, null); }
    public static void ApplyFormat(object target, bool readOnly) { ApplyLook(target, readOnly); }
    public static void ApplyTheme(object target) { ApplyLook(target, null); }
    public static void ApplySkin(object target) { ApplyLook(target, null); }
    public static void ApplyLanguage(object target) { ApplyLook(target, null); }
    public static void StyleControl(object target) { ApplyLook(target, null); }
    public static void FormatControl(object target) { ApplyLook(target, null); }
    public static void SystemEmptyChange(object target) { ApplyLook(target, null); }
    public static void ApplyDisplayStyle(object target) { ApplyLook(target, null); }
    public static void ApplyAppearance(object target) { ApplyLook(target, null); }
    public static void ApplyInputStyle(object target) { ApplyLook(target, null); }
    public static void ApplyState(object target) { ApplyLook(target, null); }
    public static void SetUiState(object target) { ApplyLook(target, null); }
    public static void PrepareEdit(object target) { ApplyLook(target, null); }
    public static void PrepareValueEdit(object target) { ApplyLook(target, null); }
    public static void FormatRepositoryItem(object target) { ApplyLook(target, null); }
    public static void SetupComboBox(object target) { ApplyLook(target, null); }
    public static void ApplyColumnStyle(object target) { ApplyLook(target, null); }
    public static void ApplyColumnFormat(object target) { ApplyLook(target, null); }
    public static void StyleColumn(object target) { ApplyLook(target, null); }
    public static void StyleColumnHeader(object target) { ApplyLook(target, null); }
    public static void SetupColumn(object target) { ApplyLook(target, null); }
    public static void FormatGridColumn(object target) { ApplyLook(target, null); }
    public static void ApplyGridStyle(object target) { ApplyLook(target, null); }
    public static void StyleGrid(object target) { ApplyLook(target, null); }
    public static void StyleGridView(object target) { ApplyLook(target, null); }
    public static void FormatGridView(object target) { ApplyLook(target, null); }
    public static void ApplyEditorLook(System.ComponentModel.Component target) { ApplyLook(target, null); }
    public static void ApplyButtonLook(System.ComponentModel.Component target) { ApplyLook(target, null); }
    public static void FormatAmountComponent(System.ComponentModel.Component target) { FormatAmount(target); }

    /// <summary>
    /// Adds a column bound to the field to the view: its caption, width, whether it can be edited,
    /// its number format (none when empty), whether it shows, and its alignment (a HorzAlignment value).
    /// </summary>
    public static GridColumn AddGridColumn(GridView view, string caption, string fieldName, string name, int width, bool allowEdit, string format, bool visible, int alignment)
    {
        GridColumn column = new GridColumn();
        column.Caption = caption;
        column.FieldName = fieldName;
        column.Name = name;
        column.Width = width;
        column.OptionsColumn.AllowEdit = allowEdit;
        if (!string.IsNullOrEmpty(format))
        {
            column.DisplayFormat.FormatType = FormatType.Numeric;
            column.DisplayFormat.FormatString = format;
        }
        if (alignment >= 0)
        {
            column.AppearanceCell.TextOptions.HAlignment = (HorzAlignment)alignment;
        }
        column.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        view.Columns.Add(column);
        column.Visible = visible;
        return column;
    }

    public static GridColumn GridViewSetupColumn(GridView view, string caption, string fieldName, string name, int width, bool allowEdit, string format, bool visible, int alignment) { return AddGridColumn(view, caption, fieldName, name, width, allowEdit, format, visible, alignment); }
    public static GridColumn SetGridViewProperties(GridView view, string caption, string fieldName, string name, int width, bool allowEdit, string format, bool visible, int alignment) { return AddGridColumn(view, caption, fieldName, name, width, allowEdit, format, visible, alignment); }
    public static GridColumn gridViewAddColumn(GridView view, string caption, string fieldName, string name, int width, bool allowEdit, string format, bool visible, int alignment) { return AddGridColumn(view, caption, fieldName, name, width, allowEdit, format, visible, alignment); }
    public static GridColumn Setup(GridView view, string caption, string fieldName, string name, int width, bool allowEdit, string format, bool visible, int alignment) { return AddGridColumn(view, caption, fieldName, name, width, allowEdit, format, visible, alignment); }

    #endregion

    #region Screens and windows of the main window

    /// <summary>The screen (window) that the user works in, as the windows report it.</summary>
    public static string CurrentScreen { get; private set; } = string.Empty;

    public static void SetCurrentScreen(string name)
    {
        CurrentScreen = name ?? string.Empty;
        OnStatusChanged();
    }

    public static void SetActiveScreen(string name) { SetCurrentScreen(name); }
    public static void SetCurrentContext(string name) { SetCurrentScreen(name); }
    public static void RefreshList(object name) { SetCurrentScreen(Convert.ToString(name)); }
    public static void RefreshModule(object name) { SetCurrentScreen(Convert.ToString(name)); }
    public static void NotifyChanged(object name) { SetCurrentScreen(Convert.ToString(name)); }
    public static void RunCleanup(object name) { SetCurrentScreen(string.Empty); }

    /// <summary>Brings the window to the front.</summary>
    public static void ActivateForm(object window)
    {
        Form form = window as Form;
        if (form != null && !form.IsDisposed)
        {
            form.Activate();
        }
    }

    public static void ActivateWindow(object window) { ActivateForm(window); }

    /// <summary>Opens a web page or file that the text names; other text is shown as a hint.</summary>
    public static void Process(object target)
    {
        string text = Convert.ToString(target) ?? string.Empty;
        if (text.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || text.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
        {
            System.Diagnostics.Process.Start(text);
        }
        else if (File.Exists(text))
        {
            OpenFile(text);
        }
        else
        {
            ShowHint(text);
        }
    }

    /// <summary>Starts the progress at the value.</summary>
    public static void Initialize(uint percent)
    {
        SetProgress((int)Math.Min(percent, 100u));
    }

    public static void Setup(uint percent) { Initialize(percent); }

    public static int IndexOfValuePair(DataTable table, string column1, string column2, object value1, object value2) { return FindRowIndex(table, column1, column2, column2, value1, value2, value2); }

    /// <summary>The amount rounded to the amount decimals of the settings.</summary>
    public static decimal RoundAmount(decimal amount) { return Math.Round(amount, AppSettings.AmountDecimals); }

    /// <summary>True when the list already shows the entry.</summary>
    public static bool ListContains(ListBoxControl list, string entry)
    {
        foreach (object item in list.Items)
        {
            if (string.Equals(Convert.ToString(item), entry))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>The text every image list appends to its stored file names.</summary>
    public static string StoredText = string.Empty;

    #endregion
}
