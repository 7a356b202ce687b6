using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The shared look-up tables of codes, names and rates that the data service reads, and the calls
/// that drop them after the users or the codes changed, so that the next load reads them again.
/// </summary>
internal sealed class CacheHub
{
    private static readonly CacheHub instance = new CacheHub();

    public static Dictionary<string, string> lfe = new Dictionary<string, string>();
    public static Dictionary<string, byte> lff = new Dictionary<string, byte>();
    public static Dictionary<string, decimal> ExchangeRates = new Dictionary<string, decimal>();
    public static Dictionary<string, string> CurrencyNames = new Dictionary<string, string>();
    public static Dictionary<string, string> Offices = new Dictionary<string, string>();
    public static Dictionary<string, string> lfj = new Dictionary<string, string>();
    public static Dictionary<string, string> lfk = new Dictionary<string, string>();
    public static Dictionary<string, string> lfl = new Dictionary<string, string>();
    public static Dictionary<string, string> lfm = new Dictionary<string, string>();
    public static Dictionary<string, string> lfn = new Dictionary<string, string>();
    public static Dictionary<string, string> lfo = new Dictionary<string, string>();
    public static Dictionary<string, string> lfp = new Dictionary<string, string>();
    public static Dictionary<string, decimal> lfq = new Dictionary<string, decimal>();
    public static Dictionary<string, string> lfr = new Dictionary<string, string>();
    public static Dictionary<string, string> lfs = new Dictionary<string, string>();

    private CacheHub()
    {
    }

    /// <summary>A hub for a window that reloads the tables over its own connection.</summary>
    public CacheHub(object connection)
    {
    }

    public static CacheHub GetInstance() { return instance; }

    /// <summary>Drops every cached table.</summary>
    public void Refresh()
    {
        foreach (IDictionary table in new IDictionary[] { lfe, lff, ExchangeRates, CurrencyNames, Offices, lfj, lfk, lfl, lfm, lfn, lfo, lfp, lfq, lfr, lfs })
        {
            table.Clear();
        }
    }

    public void RefreshUsers() { Refresh(); }
    public void Reload() { Refresh(); }
}
