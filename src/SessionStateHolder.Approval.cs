/// <summary>
/// The approval check that the edit windows run before they save or delete a document.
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
        nEmpty = Rejected
    }
}
