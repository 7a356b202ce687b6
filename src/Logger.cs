using System.Collections.Generic;
using System.Data;

/// <summary>
/// Keeps the database servers that the setup scan found (SetupForm): Prepare starts an empty
/// list, RegisterHost adds a host as the scan reports it (from the scan's threads), and LoadHosts
/// hands the list back as a table of address and host name.
/// </summary>
internal static class Logger
{
    private static readonly List<KeyValuePair<string, string>> hosts = new List<KeyValuePair<string, string>>();

    /// <summary>Empties the list before a scan.</summary>
    public static void Prepare(out string message)
    {
        message = string.Empty;
        lock (hosts)
        {
            hosts.Clear();
        }
    }

    /// <summary>Adds a host that answered; an address already in the list is kept once.</summary>
    public static void RegisterHost(string address, string hostName, out string message)
    {
        message = string.Empty;
        lock (hosts)
        {
            foreach (KeyValuePair<string, string> host in hosts)
            {
                if (host.Key == address)
                {
                    return;
                }
            }
            hosts.Add(new KeyValuePair<string, string>(address ?? string.Empty, hostName ?? string.Empty));
        }
    }

    /// <summary>The hosts found, one row each (address, host name); 0 when the table was made.</summary>
    public static int LoadHosts(out DataTable table, out string message)
    {
        message = string.Empty;
        table = new DataTable();
        table.Columns.Add(StringTable.Get(1114822916), typeof(string));
        table.Columns.Add(StringTable.Get(1114825276), typeof(string));
        lock (hosts)
        {
            foreach (KeyValuePair<string, string> host in hosts)
            {
                table.Rows.Add(host.Key, host.Value);
            }
        }
        return 0;
    }
}
