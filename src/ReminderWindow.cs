/// <summary>The reminder window as the alert monitor opens it (see ReminderForm).</summary>
public class ReminderWindow : ReminderForm
{
    public ReminderWindow(DatabaseConnection connection)
        : base(connection)
    {
    }
}
