// Stands in for the network path to the cloud's hosts: an HTTPS proxy (what HTTPS_PROXY names)
// that accepts CONNECT for any host and tunnels it to this server's own HTTPS port, where TLS ends
// with a certificate for the asked host name and requests are routed as that host's.
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace CloudServer;

public sealed class ConnectProxy
{
    readonly TcpListener _listener;
    readonly Func<int> _targetPort;

    public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

    public ConnectProxy(int port, Func<int> targetPort)
    {
        _listener = new TcpListener(IPAddress.Loopback, port);
        _targetPort = targetPort;
        _listener.Start();
    }

    public async Task RunAsync(CancellationToken ct)
    {
        using var reg = ct.Register(_listener.Stop);
        while (!ct.IsCancellationRequested)
        {
            TcpClient client;
            try { client = await _listener.AcceptTcpClientAsync(ct); }
            catch (Exception) { break; }
            _ = Task.Run(() => TunnelAsync(client, ct));
        }
    }

    async Task TunnelAsync(TcpClient client, CancellationToken ct)
    {
        using (client)
        {
            var down = client.GetStream();
            var head = await ReadHeadAsync(down, ct);
            var parts = head?.Split('\n')[0].Trim().Split(' ');
            if (parts == null || parts.Length < 2 || !parts[0].Equals("CONNECT", StringComparison.OrdinalIgnoreCase))
            {
                await down.WriteAsync(Encoding.ASCII.GetBytes("HTTP/1.1 405 Method Not Allowed\r\nContent-Length: 0\r\nConnection: close\r\n\r\n"), ct);
                return;
            }
            using var upstream = new TcpClient();
            await upstream.ConnectAsync(IPAddress.Loopback, _targetPort(), ct);
            var up = upstream.GetStream();
            await down.WriteAsync(Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection Established\r\n\r\n"), ct);
            await Task.WhenAny(down.CopyToAsync(up, ct), up.CopyToAsync(down, ct));
        }
    }

    /// <summary>Reads the request head byte by byte, so nothing after it (the TLS hello) is taken.</summary>
    static async Task<string> ReadHeadAsync(Stream s, CancellationToken ct)
    {
        var sb = new StringBuilder();
        var b = new byte[1];
        while (sb.Length < 8192)
        {
            if (await s.ReadAsync(b, ct) == 0) return null;
            sb.Append((char)b[0]);
            if (sb.Length >= 4 && sb[^1] == '\n' && sb[^2] == '\r' && sb[^3] == '\n' && sb[^4] == '\r') return sb.ToString();
        }
        return null;
    }
}
