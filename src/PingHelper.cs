/*
 * Sends one ICMP echo with a 1024-byte buffer and a 1000 ms timeout, and returns true only when
 * the reply status is Success; a null or empty host throws ArgumentNullException, since the
 * buffer-size test always holds.
 */
using System;
using System.Net.NetworkInformation;

internal sealed class PingHelper
{
    public PingHelper()
    {
    }

    public static bool IsHostReachable(string strHostName)
    {
        var result = false;
        Ping ping = new Ping();
        byte[] buffer = new byte[0x400];
        int timeout = 0x3e8;
        if ((((strHostName != null) && !strHostName.Equals(string.Empty)) && (buffer.Length <= 0xffdc)))
        {
            PingOptions options = new PingOptions();

            PingReply p = ping.Send(strHostName, timeout, buffer, options);
            if (p.Status == IPStatus.Success)
            {
                // reachable
                result = true;
            }

        }
        else
        {
            throw new ArgumentNullException("IP");
        }
        return result;
    }
}
