/// <summary>A settings list window that an editor refreshes after a save (found among the open forms by its name).</summary>
public interface IRefreshable3
{
    /// <summary>Runs the list's query again.</summary>
    void ReloadList();
}
