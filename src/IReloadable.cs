/// <summary>An owner window that a detail window reloads after a save (found among the open forms by its name).</summary>
public interface IReloadable
{
    /// <summary>Reads the window's data again.</summary>
    void Reload();
}
