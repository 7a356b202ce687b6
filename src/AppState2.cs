/// <summary>
/// The second record of the running copy's state.
/// </summary>
public class AppState2
{
    public enum AppStateKind
    {
        Restricted = 1

    }
}
