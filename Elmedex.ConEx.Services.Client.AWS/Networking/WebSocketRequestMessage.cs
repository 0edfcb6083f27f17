/*
 * The opening request of a WebSocket connection (an HTTP GET), built so that its address can be
 * signed before the connection is made.
 */
using System.Net.Http;

namespace Elmedex.ConEx.Services.Client.AWS.Networking
{
    public class WebSocketRequestMessage : HttpRequestMessage
    {
        public WebSocketRequestMessage()
            : base(HttpMethod.Get, (string)null)
        {
        }
    }
}
