using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;

/// <summary>
/// The rights of the signed-in user on the program's windows and actions. A right is a key (the
/// window's or action's key) with an access level. The sign-in hands the user's rights over with
/// Grant; a right that was not granted is refused, so a user without the right sees no window.
/// </summary>
public class PermissionChecker
{
    public enum AccessLevel
    {
        Edit = 1,
        View = 2,
        Add = 3,
        Delete = 4,
        Default = 5,
        Modify = 6,
        Open = 7,
        Access = 8,
        EditDate = 9,
        LockDate = 10,
        EditNumber = 11,
        Update = 12,
        Any = 13,
        ChangeDate = 14,
        ChangeNumber = 15,
        Create = 16,
        Admin = 17,
        Insert = 18,
        LockNumber = 19,
        Read = 20,
        Run = 21,
        afvn = 22,
        None = 0,
        browse = 23,
        he = 24,
        Visible = 25,
        Approve = 26,
        Browse = 27,
        Cancel = 28,
        LockName = 29,
        Tambah = 30,
        Write = 31,
        afvr = 32,
        afvs = 33,
        bView = 34,
        eDteOveride = 35,
        eSalesClk = 36,
        fx = 37,
        AccessApprove = 38,
        BARANGMASUKRETUR = 39,
        Change = 40,
        CodeEdit = 41,
        DU_RO = 42,
        Date = 43,
        DateEdit = 44,
        DateField = 45,
        Del = 46,
        DeleteBill = 47,
        EditBill = 48,
        EditCode = 49,
        Execute = 50,
        FPurchAccess = 51,
        FPurchDelete = 52,
        FPurchUpdatePO = 53,
        FRM5UCLKPRICE_ABLE_MODIFY = 54,
        FRM5UORDER3_PRINT = 55,
        FRM5UPROD_ADD = 56,
        FRM5UPROD_MODIFY = 57,
        FStoreLogSA1 = 58,
        FStoreLogSA2 = 59,
        FStoreLogSA3 = 60,
        KHINH_RO = 61,
        KHONG_CO = 62,
        LockCode = 63,
        LockDocumentNo = 64,
        New = 65,
        NewBill = 66,
        NoAccess = 67,
        NoEditDate = 68,
        NoEditReference = 69,
        Number = 70,
        NumberField = 71,
        Print = 72,
        Query = 73,
        Restricted = 74,
        SYSTEM = 75,
        Save = 76,
        Special = 77,
        Sua = 78,
        TPM_Add = 79,
        TPM_Delete = 80,
        TPM_Edit = 81,
        UMUM = 82,
        Unlock = 83,
        Upd = 84,
        bAdd = 85,
        bDelete = 86,
        bReadOnly = 87,
        bReadOnly2 = 88,
        bUndelete = 89,
        ear = 90,
        eat = 91,
        handclear = 92,
        handdate = 93,
        iedt = 94,
        iept = 95,
        ierr = 96,
        ins = 97,
        master_tanggal_faktur_beli = 98,
        master_transaksi_faktur_dibayar_beli = 99,
        Denied = 100

    }

    private static readonly Dictionary<string, HashSet<AccessLevel>> rights = new Dictionary<string, HashSet<AccessLevel>>(StringComparer.OrdinalIgnoreCase);

    /// <summary>The signed-in user as the audit records and the lock records name him.</summary>
    public static string ChildSettings = string.Empty;
    public static string CurrentUser = string.Empty;
    public static string CurrentUserCode = string.Empty;
    public static string CurrentUserName = string.Empty;
    public static string UserName = string.Empty;
    public static string UserCode = string.Empty;
    public static string UserNo = string.Empty;
    public static string DeviceId = string.Empty;
    public static string GeneralCustomer = string.Empty;
    public static string PresetNumber = string.Empty;

    /// <summary>Gives the signed-in user the right on the key at the level.</summary>
    public static void Grant(string key, AccessLevel level)
    {
        lock (rights)
        {
            HashSet<AccessLevel> levels;
            if (!rights.TryGetValue(key, out levels))
            {
                levels = new HashSet<AccessLevel>();
                rights.Add(key, levels);
            }
            levels.Add(level);
        }
    }

    /// <summary>Takes all rights away, as when the user signs out.</summary>
    public static void RevokeAll()
    {
        lock (rights)
        {
            rights.Clear();
        }
    }

    /// <summary>
    /// True when the user holds the right on the key at the level. The level 0 (default) asks
    /// for any right on the key.
    /// </summary>
    public bool HasAccess(string key, AccessLevel level, bool showMessage, out string note)
    {
        bool granted;
        lock (rights)
        {
            HashSet<AccessLevel> levels;
            granted = key != null && rights.TryGetValue(key, out levels) && (level == default(AccessLevel) ? levels.Count > 0 : levels.Contains(level));
        }
        note = granted ? string.Empty : key;
        return granted;
    }

    public bool HasAccess(string key, AccessLevel level, bool showMessage)
    {
        string note;
        return HasAccess(key, level, showMessage, out note);
    }

    /// <summary>True when the user holds any right on the key.</summary>
    public bool HasAccess(string key)
    {
        return HasAccess(key, default(AccessLevel), false);
    }

    /// <summary>The same check with the level given by its name; an unknown name asks for any right.</summary>
    public bool HasAccessByLevelName(string key, string level, bool showMessage)
    {
        AccessLevel parsed;
        return HasAccess(key, Enum.TryParse(level, true, out parsed) ? parsed : default(AccessLevel), showMessage);
    }
    public bool CheckPermission(string key, AccessLevel level, bool showMessage) { return HasAccess(key, level, showMessage); }
    public bool CheckPermission(string key, AccessLevel level, bool showMessage, out string note) { return HasAccess(key, level, showMessage, out note); }
    public bool Authorize(string key, AccessLevel level, bool showMessage, out string note) { return HasAccess(key, level, showMessage, out note); }
    public bool RequestApproval(string key, AccessLevel level, bool showMessage, out string note) { return HasAccess(key, level, showMessage, out note); }
    public bool CheckAccess(string key, AccessLevel level, bool showMessage, out string note) { return HasAccess(key, level, showMessage, out note); }
    public bool HasPermission(string key, AccessLevel level, bool showMessage) { return HasAccess(key, level, showMessage); }
    public bool HasPermission(string key, AccessLevel level, bool showMessage, out string note) { return HasAccess(key, level, showMessage, out note); }
    public bool Check(string key, AccessLevel level, bool showMessage) { return HasAccess(key, level, showMessage); }
    public bool Check(string key, AccessLevel level, bool showMessage, out string note) { return HasAccess(key, level, showMessage, out note); }
    public bool IsGranted(string key, AccessLevel level, bool showMessage) { return HasAccess(key, level, showMessage); }
    public bool HasRight(string key, AccessLevel level, bool showMessage) { return HasAccess(key, level, showMessage); }

    /// <summary>A restriction (a locked date, number or field) is itself a right that is granted to the user.</summary>
    public bool IsRestricted(string key, AccessLevel level, bool showMessage) { return HasAccess(key, level, showMessage); }
    public bool HasRestriction(string key, AccessLevel level, bool showMessage) { return HasAccess(key, level, showMessage); }

    /// <summary>True when the user and password are those of the signed-in user.</summary>
    public bool MatchesSignedInUser(string user, string password)
    {
        return !string.IsNullOrEmpty(user)
            && (string.Equals(user, AppSettings.UserId, StringComparison.OrdinalIgnoreCase) || string.Equals(user, AppSettings.UserName, StringComparison.OrdinalIgnoreCase))
            && string.Equals(password, AppSettings.UserPassword);
    }

    public bool Verify(string user, string password) { return MatchesSignedInUser(user, password); }

    /// <summary>The name of the user that the user and password sign in, or the empty text.</summary>
    public string GetSignedInUserName(string user, string password)
    {
        return MatchesSignedInUser(user, password) ? AppSettings.UserName : string.Empty;
    }

    /// <summary>The code of the user that the user and password sign in, or the empty text.</summary>
    public string GetSignedInUserCode(string user, string password)
    {
        return MatchesSignedInUser(user, password) ? AppSettings.UserId : string.Empty;
    }

    private static void Fill(ComboBoxEdit combo, params string[] items)
    {
        combo.Properties.Items.Clear();
        foreach (string item in items)
        {
            if (!string.IsNullOrEmpty(item))
            {
                combo.Properties.Items.Add(item);
            }
        }
    }

    /// <summary>The users the signed-in user may pick: himself.</summary>
    public void FillUserCombo(ComboBoxEdit combo) { Fill(combo, AppSettings.UserName); }
    public void FillSalespersonCombo(ComboBoxEdit combo) { Fill(combo, AppSettings.UserName); }
    public void FillBranchCombo(ComboBoxEdit combo) { Fill(combo, AppSettings.BranchCode); }
    public void FillLocationCombo(ComboBoxEdit combo) { Fill(combo, AppSettings.StoreCode); }
    public void FillAllowedItems(ComboBoxEdit combo) { Fill(combo, AppSettings.StoreCode); }
    public void RefreshEditor(ComboBoxEdit combo) { Fill(combo, AppSettings.StoreCode); }

    /// <summary>The access levels.</summary>
    public void FillLevelCombo(ComboBoxEdit combo) { Fill(combo, Enum.GetNames(typeof(AccessLevel))); }
    public void FillSummaryTypeCombo(ComboBoxEdit combo) { Fill(combo, Enum.GetNames(typeof(AppSettings.ReportScope))); }

    /// <summary>The printers installed on this computer.</summary>
    public void FillPrinterCombo(ComboBoxEdit combo) { ValueConverter.FillPrinters(combo); }

    public bool RequestPermission(string key, AccessLevel level, bool showMessage, out string note) { return HasAccess(key, level, showMessage, out note); }
}
