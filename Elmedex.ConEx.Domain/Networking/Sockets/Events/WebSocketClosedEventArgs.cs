/*
 * Event data for a closed socket, holding the close code and the reason, both fixed at
 * construction.
 */
using System;

namespace Elmedex.ConEx.Domain.Networking.Sockets.Events
{
    public class WebSocketClosedEventArgs : EventArgs
    {
        public int Code { get; private set; }
        public string Reason { get; private set; }

        public WebSocketClosedEventArgs(int code, string reason)
        {
            Code = code;
            Reason = reason;
        }
    }
}
