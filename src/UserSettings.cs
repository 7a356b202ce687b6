/// <summary>
/// The user's saved choices for a window (grid layouts, last values).
/// </summary>
public class UserSettings
{
}
