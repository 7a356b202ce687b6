using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// The audit trail: each call records who did what to which record, from which computer and
/// program version, as one line of the audit file in the user's application data.
/// </summary>
internal sealed partial class NoOpHelper
{
    public enum AuditSource
    {
        Edit = 1,
        Update = 2,
        Insert = 3,
        Delete = 4,
        Form = 5,
        Local = 6,
        Add = 7,
        Application = 8,
        New = 9,
        Transaction = 10,
        Default = 11,
        Desktop = 12,
        Document = 13,
        User = 14,
        Detail = 15,
        Screen = 16,
        Added = 17,
        Customers = 18,
        NewRecord = 19,
        None = 0,
        RecordList = 20,
        Restore = 21,
        application = 22,
        ba = 23,
        AUTH0 = 24,
        Backoffice = 25,
        Catalog = 26,
        Central = 27,
        Changed = 28,
        Create = 29,
        DFT_INV = 30,
        Deleted = 31,
        EditedRecord = 32,
        Editing = 33,
        EklemeMaximum = 34,
        Halaman = 35,
        INFO = 36,
        Information = 37,
        Input = 38,
        Inventory = 39,
        Invoice = 40,
        LAdd = 41,
        LDelete = 42,
        LEdit = 43,
        LanDau = 44,
        Normal = 45,
        Ok = 46,
        Pos = 47,
        Posting = 48,
        Production = 49,
        Removed = 50,
        RuAdd = 51,
        RuEdit = 52,
        RuRemove = 53,
        Save = 54,
        SuaDoi = 55,
        Sukses = 56,
        System = 57,
        Upd = 58,
        UpdateRecord = 59,
        YES = 60,
        airc = 61,
        avq = 62,
        avs = 63,
        duw_tambahbaru = 64,
        duw_ubah = 65,
        eRequestSucceeded = 66,
        nSave = 67

    }

    public enum AuditAction
    {
        Save = 1,
        Delete = 2,
        Transaction = 3,
        DocumentSave = 4,
        Update = 5,
        CustomerCollection = 6,
        DocumentEntry = 7,
        Edit = 8,
        Import = 9,
        Payment = 10,
        PaymentEntry = 11,
        Sale = 12,
        SaveDocument = 13,
        EntryVoucher = 14,
        JournalEntry = 15,
        Modify = 16,
        NhapMuaHang = 17,
        Operation = 18,
        SalesRequest = 19,
        StockCount = 20,
        Transaksi = 21,
        Transfer = 22,
        ab00001 = 23,
        adjustmentstockdeduction23 = 24,
        avr = 25,
        Approve = 26,
        CariDevirHareketOdemeIslemiTopluSistemGirisi = 27,
        DFT_EDIT = 28,
        DeleteAdjustment = 29,
        DeleteEntryDocument = 30,
        DeleteTransaction = 31,
        Diubah = 32,
        ImportTaxPurchase = 33,
        ImportTaxSales = 34,
        InvoiceDeleted = 35,
        Koreksi = 36,
        ModifyDocument = 37,
        RecordDeleted = 38,
        StockAdjustment = 39,
        Transact_Sale = 40,
        UpdateVoucher = 41,
        aamf = 42,
        airn = 43,
        puanListesi = 44,
        save = 45,
        update = 46

    }

    public enum AuditAction2
    {
        Save = 1,
        Import = 2,
        Delete = 3,
        Record = 4,
        ItemSchedule = 5,
        Account = 6,
        Entry = 7,
        BillingMethodAdd = 8,
        BillingMethodEdit = 9,
        TaxItem = 10

    }

    public enum AuditAction3
    {
        Transaction = 1,
        Delete = 2,
        Voucher = 3,
        mmLog = 4,
        Save = 5,
        Edit = 6,
        Group = 7,
        LOGIN = 8,
        SETTING = 9,
        Update = 10

    }

    public enum LogLevel
    {
        Print = 1,
        DataImport = 2,
        Operation = 3,
        DatabaseMaintenance = 4,
        Info = 5,
        Import = 6,
        bd = 7,
        CRED = 8,
        EditWrite = 9,
        ImportArticles = 10,
        Item = 11,
        PstBackup = 12,
        Setting = 13

    }

    private static readonly object fileLock = new object();

    /// <summary>The file the audit lines are added to.</summary>
    public static string AuditFile
    {
        get
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), AppInfo.ProductFolder, "audit.log");
        }
    }

    /// <summary>
    /// Adds one line to the audit file: time, action, source, module, text, the value before, the
    /// record, user, user code, computer, station, program, version and detail, separated by tabs.
    /// A failure to write is not passed on, so that an audit line never stops the job it records.
    /// </summary>
    public static void WriteAudit(Enum action, string module, string text, string before, object record, AuditSource source, string user, string userId, string machine, string station, DateTime time, string program, string version, string detail)
    {
        StringBuilder line = new StringBuilder();
        object[] fields = new object[] { time.ToString("yyyy-MM-dd HH:mm:ss"), action, source, module, text, before, record, user, userId, machine, station, program, version, detail };
        for (int i = 0; i < fields.Length; i++)
        {
            if (i > 0)
            {
                line.Append('\t');
            }
            line.Append(Convert.ToString(fields[i]).Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' '));
        }
        try
        {
            lock (fileLock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(AuditFile));
                File.AppendAllText(AuditFile, line.ToString() + Environment.NewLine);
            }
        }
        catch (IOException)
        {
        }
        catch (UnauthorizedAccessException)
        {
        }
    }

    /// <summary>The same line with a second value before the change.</summary>
    public static void WriteAudit(Enum action, string module, string text, string before, string before2, object record, AuditSource source, string user, string userId, string machine, string station, DateTime time, string program, string version, string detail)
    {
        WriteAudit(action, module, text, string.IsNullOrEmpty(before2) ? before : before + " " + before2, record, source, user, userId, machine, station, time, program, version, detail);
    }

    public static void WriteAudit(Enum action, string text, string before, AuditSource source, string user, string userId, string machine, string station, DateTime time, string program, string version, string detail)
    {
        WriteAudit(action, string.Empty, text, before, string.Empty, source, user, userId, machine, station, time, program, version, detail);
    }

    public static void WriteAudit(Enum action, string module, string text, string before, object record, AuditSource source, string user, string userId, string machine, string station, DateTime time, string program, string version)
    {
        WriteAudit(action, module, text, before, record, source, user, userId, machine, station, time, program, version, string.Empty);
    }

    public static void WriteAudit(Enum action, string text, string before, AuditSource source, string user, string userId, string machine, string station, DateTime time, string program, string version)
    {
        WriteAudit(action, string.Empty, text, before, string.Empty, source, user, userId, machine, station, time, program, version, string.Empty);
    }

    public static void Log(Enum action, string module, string text, string before, object record, AuditSource source, string user, string userId, string machine, string station, DateTime time, string program, string version, string detail) { WriteAudit(action, module, text, before, record, source, user, userId, machine, station, time, program, version, detail); }
    public static void Log(Enum action, string text, string before, AuditSource source, string user, string userId, string machine, string station, DateTime time, string program, string version, string detail) { WriteAudit(action, text, before, source, user, userId, machine, station, time, program, version, detail); }

    public static void WriteLog(Enum action, string text, string before, AuditSource source, string user, string userId, string machine, string station, DateTime time, string program, string version, string detail) { WriteAudit(action, text, before, source, user, userId, machine, station, time, program, version, detail); }

    public static void LogAudit(Enum action, string module, string text, string before, object record, AuditSource source, string user, string userId, string machine, string station, DateTime time, string program, string version, string detail) { WriteAudit(action, module, text, before, record, source, user, userId, machine, station, time, program, version, detail); }

    public static void WriteAuditLog(Enum action, string module, string text, string before, object record, AuditSource source, string user, string userId, string machine, string station, DateTime time, string program, string version, string detail) { WriteAudit(action, module, text, before, record, source, user, userId, machine, station, time, program, version, detail); }

    public static void LogActivity(Enum action, string module, string text, string before, object record, AuditSource source, string user, string userId, string machine, string station, DateTime time, string program, string version, string detail) { WriteAudit(action, module, text, before, record, source, user, userId, machine, station, time, program, version, detail); }

    public static void WriteTrace(Enum action, string text, string before, AuditSource source, string user, string userId, string machine, string station, DateTime time, string program, string version, string detail) { WriteAudit(action, text, before, source, user, userId, machine, station, time, program, version, detail); }

    public static void LogTransaction(Enum action, string text, string before, AuditSource source, string user, string userId, string machine, string station, DateTime time, string program, string version, string detail) { WriteAudit(action, text, before, source, user, userId, machine, station, time, program, version, detail); }
    public static void Log(Enum action, string module, string text, string before, string before2, object record, AuditSource source, string user, string userId, string machine, string station, DateTime time, string program, string version, string detail) { WriteAudit(action, module, text, before, before2, record, source, user, userId, machine, station, time, program, version, detail); }
    public static void WriteLog(Enum action, string module, string text, string before, object record, AuditSource source, string user, string userId, string machine, string station, DateTime time, string program, string version, string detail) { WriteAudit(action, module, text, before, record, source, user, userId, machine, station, time, program, version, detail); }
    public static void WriteLog(Enum action, string module, string text, string before, string before2, object record, AuditSource source, string user, string userId, string machine, string station, DateTime time, string program, string version, string detail) { WriteAudit(action, module, text, before, before2, record, source, user, userId, machine, station, time, program, version, detail); }
}
