using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// Looks for database servers on the local network: ScanSubnet tries the port on every address of
/// the /24 subnet of the given local address, a few at a time, and reports each address that
/// accepts a connection (with its host name when the name lookup answers) to the handlers.
/// </summary>
internal sealed class PortScanner
{
    public delegate void HostFoundHandler(object sender, string address, string hostName);

    private const int ConnectTimeout = 300;
    private const int Parallel = 32;

    private readonly string localAddress;
    private readonly int port;
    private HostFoundHandler hostFound;

    public PortScanner(string localAddress, int port)
    {
        this.localAddress = localAddress ?? string.Empty;
        this.port = port;
    }

    public void AddHostFoundHandler(HostFoundHandler handler)
    {
        this.hostFound += handler;
    }

    /// <summary>Tries every address of the subnet and returns when all are done.</summary>
    public void ScanSubnet()
    {
        IPAddress address;
        if (!IPAddress.TryParse(this.localAddress, out address) || address.AddressFamily != AddressFamily.InterNetwork)
        {
            return;
        }
        byte[] bytes = address.GetAddressBytes();
        using (Semaphore slots = new Semaphore(Parallel, Parallel))
        {
            Thread[] threads = new Thread[254];
            for (int last = 1; last <= 254; last++)
            {
                string target = bytes[0] + "." + bytes[1] + "." + bytes[2] + "." + last;
                slots.WaitOne();
                threads[last - 1] = new Thread(delegate()
                {
                    try
                    {
                        this.Probe(target);
                    }
                    finally
                    {
                        slots.Release();
                    }
                });
                threads[last - 1].IsBackground = true;
                threads[last - 1].Start();
            }
            foreach (Thread thread in threads)
            {
                thread.Join();
            }
        }
    }

    private void Probe(string target)
    {
        try
        {
            using (TcpClient client = new TcpClient())
            {
                IAsyncResult attempt = client.BeginConnect(target, this.port, null, null);
                if (!attempt.AsyncWaitHandle.WaitOne(ConnectTimeout) || !client.Connected)
                {
                    return;
                }
                client.EndConnect(attempt);
            }
        }
        catch (SocketException)
        {
            return;
        }

        string hostName = target;
        try
        {
            hostName = Dns.GetHostEntry(target).HostName;
        }
        catch (SocketException)
        {
            // No name for the address; the address stands for it.
        }

        HostFoundHandler handler = this.hostFound;
        if (handler != null)
        {
            lock (this)
            {
                handler(this, target, hostName);
            }
        }
    }
}
