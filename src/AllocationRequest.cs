using System;
using System.Windows.Forms;

/// <summary>
/// The window in which a payment is allocated against a customer's (or an account's) balance:
/// the caller hands in the mode, the customer, kind and option, the total and the balance (and
/// for a ledger the period and the reference); the user enters the amount paid and the batch
/// number it is booked under. Without the override right the amount may not exceed the balance.
/// The window returns 1 when the user confirms, and the caller then reads the amount and the
/// batch number.
/// </summary>
public sealed class AllocationRequest : ValueDialogBase
{
    private bool allowOverride;

    public AllocationRequest()
    {
        this.Name = "AllocationRequest";
        this.Put("Mode", string.Empty);
        this.Put("Customer", string.Empty);
        this.Put("Balance", 0m);
        this.Put("PaidAmount", 0m);
        this.Put("BatchId", string.Empty);
    }

    /// <summary>The user the allocation is booked for.</summary>
    public string OperatorName
    {
        get { return this.StoredText("Operator"); }
        set { this.Put("Operator", value ?? string.Empty); }
    }

    /// <summary>The note of the permission that let the user open the window.</summary>
    public string ApprovalNote
    {
        get { return this.StoredText("ApprovalNote"); }
        set { this.Put("ApprovalNote", value ?? string.Empty); }
    }

    public void StoreMode(string mode) { this.Put("Mode", mode ?? string.Empty); }
    public void StoreCustomer(string customer) { this.Put("Customer", customer ?? string.Empty); }
    public void StoreKind(string kind) { this.Put("Kind", kind ?? string.Empty); }
    public void SetOption(string option) { this.Put("Option", option ?? string.Empty); }
    public void StoreAllowOverride(bool canOverride) { this.allowOverride = canOverride; }
    public void StoreTotal(decimal total) { this.Put("Total", total); }

    /// <summary>The balance; the amount paid starts at it.</summary>
    public void StoreBalance(decimal balance)
    {
        this.Put("Balance", balance);
        this.Put("PaidAmount", balance);
    }

    public void SetMode(string mode) { StoreMode(mode); }
    public void SetCustomer(string customer) { StoreCustomer(customer); }
    public void SetAccount(string account) { StoreCustomer(account); }
    public void SetKind(string kind) { StoreKind(kind); }
    public void SetCanQuery(bool canOverride) { StoreAllowOverride(canOverride); }
    public void SetAllowOverride(bool canOverride) { StoreAllowOverride(canOverride); }
    public void SetTotal(decimal total) { StoreTotal(total); }
    public void SetBaseBalance(decimal total) { StoreTotal(total); }
    public void SetBalance(decimal balance) { StoreBalance(balance); }
    public void SetReference(string reference) { this.Put("Reference", reference ?? string.Empty); }
    public void SetDateFrom(DateTime date) { this.Put("DateFrom", date); }
    public void SetDateTo(DateTime date) { this.Put("DateTo", date); }

    /// <summary>
    /// Shows the window until the user confirms a valid allocation (1) or cancels (0). The batch
    /// number is needed, and the amount must lie between 0 and the balance.
    /// </summary>
    public int ShowAndValidate()
    {
        while (this.ShowValues() == 1)
        {
            decimal paid = this.StoredNumber("PaidAmount");
            if (paid >= 0m && (this.allowOverride || paid <= this.StoredNumber("Balance")) && this.StoredText("BatchId").Trim().Length > 0)
            {
                return 1;
            }
            MessageBox.Show(paid.ToString() + " / " + this.StoredNumber("Balance").ToString(), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        return 0;
    }

    public int Run() { return ShowAndValidate(); }
    public int ShowDialogResult() { return ShowAndValidate(); }

    /// <summary>The amount paid.</summary>
    public decimal ReadPaidAmount() { return this.StoredNumber("PaidAmount"); }
    /// <summary>The batch number the payment is booked under.</summary>
    public string ReadBatchId() { return this.StoredText("BatchId"); }

    public decimal GetPaidAmount() { return ReadPaidAmount(); }
    public decimal GetAmount() { return ReadPaidAmount(); }
    public string GetBatchId() { return ReadBatchId(); }
    public string GetDocumentNo() { return ReadBatchId(); }
    public string GetReference() { return this.StoredText("Reference"); }
}
