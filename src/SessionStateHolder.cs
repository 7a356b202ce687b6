internal sealed partial class SessionStateHolder
{
    private DatabaseConnection connection;
    private SessionStateHolder.ApprovalResult result;
    private string message = string.Empty;

    /// <summary>
    /// Keeps the given connection and starts with ApprovalResult.None and an empty message.
    /// </summary>
    public SessionStateHolder(DatabaseConnection connection)
    {
        this.connection = connection;
        result = ApprovalResult.None;
        message = string.Empty;
    }
}
