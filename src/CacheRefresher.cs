using System.Collections.Generic;

/// <summary>
/// The look-up tables of codes and names that the windows keep in memory, and the calls that drop
/// them after users, groups or settings changed, so that the next load reads them again.
/// </summary>
internal sealed class CacheRefresher
{
    private static readonly CacheRefresher instance = new CacheRefresher();

    public static Dictionary<string, string> SettingValues = new Dictionary<string, string>();
    public static Dictionary<string, string> Accounts = new Dictionary<string, string>();
    public static Dictionary<string, string> iiu = new Dictionary<string, string>();
    public static Dictionary<string, string> iiv = new Dictionary<string, string>();
    public static Dictionary<string, string> CashAccounts = new Dictionary<string, string>();
    public static Dictionary<string, string> iix = new Dictionary<string, string>();
    public static Dictionary<string, string> iiy = new Dictionary<string, string>();
    public static Dictionary<string, string> iiz = new Dictionary<string, string>();
    public static Dictionary<string, string> ija = new Dictionary<string, string>();

    public static CacheRefresher GetInstance() { return instance; }

    /// <summary>Drops every cached table.</summary>
    public void Invalidate()
    {
        foreach (Dictionary<string, string> table in new[] { SettingValues, Accounts, iiu, iiv, CashAccounts, iix, iiy, iiz, ija })
        {
            table.Clear();
        }
    }

    public void Refresh() { Invalidate(); }
    public void Restart() { Invalidate(); }
    public void Reload() { Invalidate(); }
}
