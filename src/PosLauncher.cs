using System.Windows.Forms;

/// <summary>
/// Starts the sales program once the setup has written the new database and store settings: the
/// running setup ends and the program starts again, so it signs in with the new settings.
/// </summary>
internal sealed class PosLauncher
{
    public void Start()
    {
        Application.Restart();
    }
}
