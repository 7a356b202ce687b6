/// <summary>A list window that a detail window refreshes after a save (found among the open forms by its name).</summary>
public interface IRefreshable
{
    /// <summary>Runs the list's query again.</summary>
    void ReloadList();
}
