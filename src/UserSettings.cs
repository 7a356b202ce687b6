/// <summary>
/// The user's saved values as the report and list windows read them when they open: every call
/// below reads the saved values (see UserSettings2).
/// </summary>
public class UserSettings : UserSettings2
{
    public void Read() { Load(); }
    public void LoadSettings() { Load(); }
    public void OpenFont() { Load(); }
    public void ShortcutsWithCtrlUp() { Load(); }
    public void buildControlRequirment() { Load(); }
}
