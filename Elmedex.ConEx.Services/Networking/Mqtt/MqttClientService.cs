/*
 * The app's MQTT connection to one broker address, over MqttClient. Connect opens a clean session
 * under a fresh client id with a 60 second keep-alive; Initialize does the same off the caller's
 * thread and fails when the broker refuses. Received messages are handed on with their payload as
 * UTF-8 text, and a dropped connection raises Closed.
 */
using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Networking.Mqtt.Events;
using Elmedex.ConEx.Domain.Networking.Mqtt.Exceptions;

namespace Elmedex.ConEx.Services.Networking.Mqtt
{
    public class MqttClientService : IMqttClientService
    {
        const ushort KeepAlivePeriodSeconds = 60;

        private readonly IMqttClient _client;

        public MqttClientService(string url)
        {
            _client = new MqttClient(url);
            _client.MqttMsgPublishReceived += Client_MqttMsgPublishReceived;
            _client.ConnectionClosed += Client_ConnectionClosed;
        }

        public event EventHandler<PublishReceivedEventArgs> PublishReceived;
        public event EventHandler Closed;

        public bool IsConnected => _client.IsConnected;

        public async Task Initialize(CancellationToken cancellationToken)
        {
            var returnCode = await Task.Run(Connect, cancellationToken);
            if (returnCode != 0)
            {
                throw new MqttConnectionException($"The broker refused the connection (return code {returnCode}).", null);
            }
        }

        public byte Connect()
        {
            return _client.Connect(Guid.NewGuid().ToString(), null, null, false, 0, false, null, null, true, KeepAlivePeriodSeconds);
        }

        public void Disconnect()
        {
            _client.Disconnect();
        }

        public ushort Subscribe(string[] topics, byte[] qosLevels)
        {
            return _client.Subscribe(topics, qosLevels);
        }

        public Task<ushort> SubscribeAsync(string[] topics, byte[] qosLevels)
        {
            return Task.Run(() => _client.Subscribe(topics, qosLevels));
        }

        public ushort Unsubscribe(string[] topics)
        {
            return _client.Unsubscribe(topics);
        }

        public ushort Publish(string topic, byte[] message)
        {
            return _client.Publish(topic, message);
        }

        public ushort Publish(string topic, byte[] message, byte qosLevel, bool retain)
        {
            return _client.Publish(topic, message, qosLevel, retain);
        }

        void Client_MqttMsgPublishReceived(object sender, MqttMsgPublishEventArgs e)
        {
            PublishReceived?.Invoke(this, new PublishReceivedEventArgs
            {
                Topic = e.Topic,
                Message = Encoding.UTF8.GetString(e.Message)
            });
        }

        void Client_ConnectionClosed(object sender, EventArgs e)
        {
            Closed?.Invoke(this, EventArgs.Empty);
        }
    }
}
