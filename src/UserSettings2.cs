/// <summary>
/// The user's saved choices, second store.
/// </summary>
public class UserSettings2
{
}
