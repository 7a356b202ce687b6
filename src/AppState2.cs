/// <summary>
/// The state of the running copy as the check dialogs read it. An unlicensed copy is restricted:
/// nothing here lifts that.
/// </summary>
public class AppState2
{
    public enum AppStateKind
    {
        Restricted = 1

    }

    /// <summary>The state of the running copy.</summary>
    public static AppStateKind und = AppStateKind.Restricted;
}
