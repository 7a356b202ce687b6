using System.Collections;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Net.Sockets;

/// <summary>
/// The network adapters of this computer and their addresses (InterfaceSelectForm, and the
/// server scan of SetupForm).
/// </summary>
internal static class NetworkScanner
{
    /// <summary>
    /// One item per working adapter: a dictionary from the adapter to the list of its IPv4
    /// address texts.
    /// </summary>
    public static ArrayList GetAdapterAddresses()
    {
        ArrayList result = new ArrayList();
        foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
        {
            if (adapter.OperationalStatus != OperationalStatus.Up || adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback)
            {
                continue;
            }
            ArrayList addresses = new ArrayList();
            foreach (UnicastIPAddressInformation address in adapter.GetIPProperties().UnicastAddresses)
            {
                if (address.Address.AddressFamily == AddressFamily.InterNetwork)
                {
                    addresses.Add(address.Address.ToString());
                }
            }
            if (addresses.Count == 0)
            {
                continue;
            }
            Dictionary<NetworkInterface, ArrayList> entry = new Dictionary<NetworkInterface, ArrayList>();
            entry.Add(adapter, addresses);
            result.Add(entry);
        }
        return result;
    }

    /// <summary>The IPv4 address texts of the working adapters.</summary>
    public static ArrayList GetLocalAddresses()
    {
        ArrayList result = new ArrayList();
        foreach (Dictionary<NetworkInterface, ArrayList> entry in GetAdapterAddresses())
        {
            foreach (ArrayList addresses in entry.Values)
            {
                result.AddRange(addresses);
            }
        }
        return result;
    }

    /// <summary>
    /// The check of the licence key held in the parameter table. This program holds no means to
    /// verify such a key, so no key passes: the store choices stay closed.
    /// </summary>
    public static bool ValidateKey(string key)
    {
        return false;
    }
}
