/*
 * Wraps one WebSocket connection, made by the supplied factory with the "mqtt" subprotocol, as an
 * MQTT network channel. Connect opens the socket if needed and then attaches handlers to its
 * events. The Opened handler sets a manual-reset handle that Send waits on, so sends block until
 * the socket reports open. Receive reads through the socket, and a Closed event raises
 * Disconnected before the socket is disposed.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Elmedex.ConEx.Services.Logging;
using Elmedex.ConEx.Services.Networking.Sockets;

namespace Elmedex.ConEx.Services.Networking.Mqtt
{
    public class MqttNetworkChannel : IMqttNetworkChannel
    {
        private readonly int _id;
        private static int _nextId;
        private ILogger _logger;
        private readonly IWebSocketConnection _webSocketConnection;
        private readonly ManualResetEvent _openHandle;

        protected virtual bool IsVerbose
        {
            get { return false; }
        }

        public bool IsConnected
        {
            get { return _webSocketConnection.IsOpen; }
        }

        public event EventHandler Disconnected;

        public MqttNetworkChannel(ILogger logger, Func<WebSocketConnectionConfig, IWebSocketConnection> webSocketConnectionFactory, string url)
        {
            // The id only labels diagnostic log lines; the static counter gives the first channel
            // 0 and the next 1.
            _id = _nextId++;
            _logger = logger;
            _openHandle = new ManualResetEvent(false);
            var config = new WebSocketConnectionConfig() { Url = url, Protocol = "mqtt" };

            _webSocketConnection = webSocketConnectionFactory(config);
        }

        public bool DataAvailable
        {
            // Always true whatever the socket state, so callers go straight to Receive.
            get { return true; }
        }

        public int Receive(byte[] buffer, ref bool isRunning)
        {
            // If the caller has already stopped, return 0 without touching the socket; otherwise
            // isRunning is passed by ref, so the socket can change it.
            if (isRunning)
            {
                return _webSocketConnection.Receive(buffer, ref isRunning);
            }
            else
            {
                return 0;
            }
        }

        public int Receive(byte[] buffer)
        {
            bool isRunning = true;
            return Receive(buffer, ref isRunning);
        }


        public int Send(byte[] buffer)
        {
            // Waits with no timeout until the Opened handler sets the handle; nothing resets it,
            // so once set, later sends pass straight through.
            _openHandle.WaitOne();
            _webSocketConnection.Send(buffer);
            return buffer.Length;
        }

        public void Close()
        {
            if (_webSocketConnection != null)
            {
                if (_webSocketConnection.IsOpen)
                {
                    _webSocketConnection.Close();
                }
                // Disposed even when the socket was never open.
                _webSocketConnection.Dispose();
            }
        }

        public void Connect()
        {
            if (!_webSocketConnection.IsOpen)
            {
                _webSocketConnection.Open();
            }

            // Each call attaches another set of handlers, after Open has returned.
            WebsocketConnectionInit();
        }

        void WebsocketConnectionInit()
        {
            _webSocketConnection.Closed += _webSocketConnection_OnClosed;
            _webSocketConnection.DataReceived += _webSocketConnection_OnData;
            _webSocketConnection.Opened += _webSocketConnection_OnOpened;
            _webSocketConnection.Failed += _webSocketConnection_OnFailed;
            _webSocketConnection.Disposed += _webSocketConnection_OnDispose;
        }

        void _webSocketConnection_OnDispose(object sender, EventArgs e)
        {
        }
        void _webSocketConnection_OnFailed(object sender, Exception ex)
        {
        }

        void _webSocketConnection_OnOpened(object sender, EventArgs e)
        {
            _openHandle.Set();
        }

        void _webSocketConnection_OnData(object sender, byte[] data)
        {
        }

        void _webSocketConnection_OnClosed(object sender, EventArgs e)
        {
            // Subscribers hear of the drop before the socket is disposed.
            Disconnected?.Invoke(this, EventArgs.Empty);
            _webSocketConnection?.Dispose();
        }

        /// <summary>
        /// Calls are removed outside DEBUG builds, and IsVerbose must be overridden to true before
        /// anything is logged.
        /// </summary>
        [Conditional("DEBUG")]
        void LogDiagnosticMessage(string message)
        {
            if (IsVerbose)
            {
                _logger.Debug(string.Format("[{0}] ({1}): {2}", this.GetType().Name, _id, message));
            }
        }
    }
}
