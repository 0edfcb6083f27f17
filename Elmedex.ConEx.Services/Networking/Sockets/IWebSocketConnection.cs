/*
 * Declares a disposable WebSocket connection with open, close and send calls, and events for
 * opened, closed, disposed, failed and received data. Data can also be pulled through Receive,
 * whose shape matches the MQTT channel's Receive.
 */
namespace Elmedex.ConEx.Services.Networking.Sockets
{
    using System;

    public interface IWebSocketConnection : IDisposable
    {
        event EventHandler Opened;
        event EventHandler Closed;
        event EventHandler Disposed;
        event EventHandler<Exception> Failed;
        event EventHandler<byte[]> DataReceived;

        bool IsOpen { get; }

        void Open();
        void Close();
        void Send(byte[] data);

        int Receive(byte[] buffer, ref bool isRunning);
    }
}
