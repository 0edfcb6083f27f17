/*
 * Plain settings holder for a WebSocket connection's URL and protocol.
 */
namespace Elmedex.ConEx.Services.Networking.Sockets
{
    public class WebSocketConnectionConfig
    {
        public string Url { get; set; }
        public string Protocol { get; set; }
    }
}
