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

    public void aleg(string mode) { this.Put("Mode", mode ?? string.Empty); }
    public void aleh(string customer) { this.Put("Customer", customer ?? string.Empty); }
    public void alef(string kind) { this.Put("Kind", kind ?? string.Empty); }
    public void SetOption(string option) { this.Put("Option", option ?? string.Empty); }
    public void alef(bool canOverride) { this.allowOverride = canOverride; }
    public void aleg(decimal total) { this.Put("Total", total); }

    /// <summary>The balance; the amount paid starts at it.</summary>
    public void alef(decimal balance)
    {
        this.Put("Balance", balance);
        this.Put("PaidAmount", balance);
    }

    public void SetMode(string mode) { aleg(mode); }
    public void SetCustomer(string customer) { aleh(customer); }
    public void SetAccount(string account) { aleh(account); }
    public void SetKind(string kind) { alef(kind); }
    public void SetCanQuery(bool canOverride) { alef(canOverride); }
    public void SetAllowOverride(bool canOverride) { alef(canOverride); }
    public void SetTotal(decimal total) { aleg(total); }
    public void SetBaseBalance(decimal total) { aleg(total); }
    public void SetBalance(decimal balance) { alef(balance); }
    public void SetReference(string reference) { this.Put("Reference", reference ?? string.Empty); }
    public void SetDateFrom(DateTime date) { this.Put("DateFrom", date); }
    public void SetDateTo(DateTime date) { this.Put("DateTo", date); }

    /// <summary>
    /// Shows the window until the user confirms a valid allocation (1) or cancels (0). The batch
    /// number is needed, and the amount must lie between 0 and the balance.
    /// </summary>
    public int avxi()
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

    public int Run() { return avxi(); }
    public int ShowDialogResult() { return avxi(); }

    /// <summary>The amount paid.</summary>
    public decimal aleh() { return this.StoredNumber("PaidAmount"); }
    /// <summary>The batch number the payment is booked under.</summary>
    public string alef() { return this.StoredText("BatchId"); }

    public decimal GetPaidAmount() { return aleh(); }
    public decimal GetAmount() { return aleh(); }
    public string GetBatchId() { return alef(); }
    public string GetDocumentNo() { return alef(); }
    public string GetReference() { return this.StoredText("Reference"); }
}
