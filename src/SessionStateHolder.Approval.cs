using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// The hold an edit window takes on a document before it saves or deletes it. A document held by
/// another open window of the program is refused until that window closes or releases it; the
/// Record calls after a save move the hold to the document's new number, or drop it after a delete.
/// </summary>
internal sealed partial class SessionStateHolder
{
    /// <summary>
    /// The answer of the check. The windows name the refusal in several ways; all of them are the
    /// one refusal.
    /// </summary>
    public enum ApprovalResult
    {
        None = 0,
        Approved = 1,
        Rejected = 2,
        Cancelled = Rejected,
        Denied = Rejected,
        Deleted = Rejected,
        Batal = Rejected,
        nEmpty = Rejected
    }

    private static readonly Dictionary<string, Form> holders = new Dictionary<string, Form>();

    private static string Key(string documentType, string documentNo)
    {
        return (documentType ?? string.Empty) + "\u0001" + (documentNo ?? string.Empty);
    }

    /// <summary>
    /// Takes the hold on the document for the window. Refused while another open window holds it;
    /// a document without a number needs no hold.
    /// </summary>
    public ApprovalResult RequestApproval(Form form, string documentType, ValueConverter.EditMode mode, string documentNo)
    {
        this.message = string.Empty;
        if (string.IsNullOrEmpty(documentNo))
        {
            this.result = ApprovalResult.None;
            return this.result;
        }
        string key = Key(documentType, documentNo);
        lock (holders)
        {
            Form holder;
            if (holders.TryGetValue(key, out holder) && holder != form && !holder.IsDisposed)
            {
                this.message = holder.Text;
                this.result = ApprovalResult.Rejected;
                if (form != null && form.Visible)
                {
                    MessageBox.Show(form, documentNo + " - " + holder.Text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return this.result;
            }
            if (holder != form && form != null)
            {
                holders[key] = form;
                form.FormClosed += delegate { Release(form); };
            }
        }
        this.result = ApprovalResult.Approved;
        return this.result;
    }

    /// <summary>
    /// Follows a save or delete: after a delete the hold is dropped, after a renumbering it moves
    /// from the old number to the new one.
    /// </summary>
    public void RecordChange(string documentType, ValueConverter.EditMode mode, string oldNo, string newNo)
    {
        lock (holders)
        {
            string oldKey = Key(documentType, oldNo);
            Form holder;
            if (!holders.TryGetValue(oldKey, out holder))
            {
                return;
            }
            if (mode == ValueConverter.EditMode.Delete)
            {
                holders.Remove(oldKey);
            }
            else if (!string.IsNullOrEmpty(newNo) && newNo != oldNo)
            {
                holders.Remove(oldKey);
                holders[Key(documentType, newNo)] = holder;
            }
        }
    }

    private static void Release(Form form)
    {
        lock (holders)
        {
            List<string> keys = new List<string>();
            foreach (KeyValuePair<string, Form> pair in holders)
            {
                if (pair.Value == form)
                {
                    keys.Add(pair.Key);
                }
            }
            foreach (string key in keys)
            {
                holders.Remove(key);
            }
        }
    }

    public ApprovalResult CheckApproval(Form form, string documentType, ValueConverter.EditMode mode, string documentNo) { return this.RequestApproval(form, documentType, mode, documentNo); }
    public ApprovalResult Confirm(Form form, string documentType, ValueConverter.EditMode mode, string documentNo) { return this.RequestApproval(form, documentType, mode, documentNo); }
    public void RecordApproval(string documentType, ValueConverter.EditMode mode, string oldNo, string newNo) { this.RecordChange(documentType, mode, oldNo, newNo); }
    public void LogChange(string documentType, ValueConverter.EditMode mode, string oldNo, string newNo) { this.RecordChange(documentType, mode, oldNo, newNo); }
    public void SaveState(string documentType, ValueConverter.EditMode mode, string oldNo, string newNo) { this.RecordChange(documentType, mode, oldNo, newNo); }
    public void SyncApproval(string documentType, ValueConverter.EditMode mode, string oldNo, string newNo) { this.RecordChange(documentType, mode, oldNo, newNo); }
    public void Record(string documentType, ValueConverter.EditMode mode, string oldNo, string newNo) { this.RecordChange(documentType, mode, oldNo, newNo); }
    public void CompleteApproval(string documentType, ValueConverter.EditMode mode, string oldNo, string newNo) { this.RecordChange(documentType, mode, oldNo, newNo); }
    public void ReleaseApproval(string documentType, ValueConverter.EditMode mode, string oldNo, string newNo) { this.RecordChange(documentType, mode, oldNo, newNo); }
}
