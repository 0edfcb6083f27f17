/*
 * IMqttClient handed on to the MQTTnet client, speaking MQTT 3.1.1 to the broker at the address
 * given: ws:// or wss:// over a WebSocket with the "mqtt" subprotocol, mqtt:// or tcp:// over TCP,
 * mqtts:// or ssl:// over TLS. Connect, Subscribe, Unsubscribe and Publish each wait for the broker's
 * answer, raise their event and return; message ids are counted here, from 1, skipping 0 on wrap.
 */
using System;
using System.Buffers;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Networking.Mqtt.Events;
using Elmedex.ConEx.Domain.Networking.Mqtt.Exceptions;
using MQTTnet;
using MQTTnet.Protocol;

namespace Elmedex.ConEx.Services.Networking.Mqtt
{
    public class MqttClient : IMqttClient
    {
        /// <summary>
        /// The address is parsed once. new Uri throws UriFormatException for a malformed or
        /// relative address, so a bad address fails in the constructor.
        /// </summary>
        private readonly Uri _brokerUri;
        private readonly MQTTnet.IMqttClient _client;
        /// <summary>
        /// Only the low 16 bits are used as message ids, and the value is changed only through
        /// Interlocked.
        /// </summary>
        private int _messageId;

        public MqttClient(string brokerUri)
        {
            _brokerUri = new Uri(brokerUri);
            _client = new MqttClientFactory().CreateMqttClient();
            // Both handlers stay attached for the life of the instance.
            _client.ApplicationMessageReceivedAsync += OnApplicationMessageReceived;
            _client.DisconnectedAsync += OnDisconnected;
        }

        public event MqttMsgPublishEventHandler MqttMsgPublishReceived;
        public event MqttMsgPublishedEventHandler MqttMsgPublished;
        public event MqttMsgSubscribedEventHandler MqttMsgSubscribed;
        public event MqttMsgUnsubscribedEventHandler MqttMsgUnsubscribed;
        public event ConnectionClosedEventHandler ConnectionClosed;

        public bool IsConnected => _client.IsConnected;

        public byte Connect(string clientId, string username, string password, bool willRetain, byte willQosLevel, bool willFlag, string willTopic, string willMessage, bool cleanSession, ushort keepAlivePeriod)
        {
            var builder = new MqttClientOptionsBuilder()
                .WithProtocolVersion(MQTTnet.Formatter.MqttProtocolVersion.V311)
                .WithClientId(clientId)
                .WithCleanSession(cleanSession)
                .WithKeepAlivePeriod(TimeSpan.FromSeconds(keepAlivePeriod));

            WithBroker(builder);

            // The password is only used together with a user name; a null user name sends no
            // credentials.
            if (username != null)
            {
                builder.WithCredentials(username, password);
            }

            if (willFlag)
            {
                // The will is only set when willFlag is true. A null will message becomes an empty
                // payload, and willQosLevel is cast to the MQTTnet level as given.
                builder.WithWillTopic(willTopic)
                       .WithWillPayload(willMessage ?? string.Empty)
                       .WithWillQualityOfServiceLevel((MqttQualityOfServiceLevel)willQosLevel)
                       .WithWillRetain(willRetain);
            }

            // Any failure, whether from building the options or from the MQTTnet call, is wrapped
            // in MqttConnectionException.
            try
            {
                var result = Run(ct => _client.ConnectAsync(builder.Build(), ct));
                return ToConnackCode(result.ResultCode);
            }
            catch (Exception ex)
            {
                throw new MqttConnectionException("Exception connecting to the broker", ex);
            }
        }

        public ushort Subscribe(string[] topics, byte[] qosLevels)
        {
            var builder = new MqttClientSubscribeOptionsBuilder();
            // qosLevels is read at the same index as topics, so it must have at least as many
            // entries; extra entries are ignored.
            for (var i = 0; i < topics.Length; i++)
            {
                builder.WithTopicFilter(topics[i], (MqttQualityOfServiceLevel)qosLevels[i]);
            }

            // The id is not passed to MQTTnet; it only labels the event and the return value.
            var messageId = NextMessageId();
            var result = Communicate(ct => _client.SubscribeAsync(builder.Build(), ct));
            // There is one granted code per subscription result item, in MQTTnet's order, cast to
            // byte.
            var granted = result.Items.Select(item => (byte)item.ResultCode).ToArray();

            // The event is raised on the calling thread after the broker has answered, before the
            // id is returned.
            MqttMsgSubscribed?.Invoke(this, new MqttMsgSubscribedEventArgs(messageId, granted));
            return messageId;
        }

        public ushort Unsubscribe(string[] topics)
        {
            var builder = new MqttClientUnsubscribeOptionsBuilder();
            foreach (var topic in topics)
            {
                builder.WithTopicFilter(topic);
            }

            var messageId = NextMessageId();
            Communicate(ct => _client.UnsubscribeAsync(builder.Build(), ct));

            MqttMsgUnsubscribed?.Invoke(this, new MqttMsgUnsubscribedEventArgs(messageId));
            return messageId;
        }

        public ushort Publish(string topic, byte[] message)
        {
            // Publishes with QoS 0 and no retain flag.
            return Publish(topic, message, (byte)MqttQualityOfServiceLevel.AtMostOnce, false);
        }

        public ushort Publish(string topic, byte[] message, byte qosLevel, bool retain)
        {
            var applicationMessage = new MqttApplicationMessageBuilder()
                .WithTopic(topic)
                .WithPayload(message ?? new byte[0])
                .WithQualityOfServiceLevel((MqttQualityOfServiceLevel)qosLevel)
                .WithRetainFlag(retain)
                .Build();

            var messageId = NextMessageId();
            var result = Communicate(ct => _client.PublishAsync(applicationMessage, ct));

            // Success comes from MQTTnet's result. A publish that throws never reaches this event
            // and surfaces as MqttCommunicationException instead.
            MqttMsgPublished?.Invoke(this, new MqttMsgPublishedEventArgs(messageId, result.IsSuccess));
            return messageId;
        }

        public void Disconnect()
        {
            // When the client is not connected, this call does nothing.
            if (_client.IsConnected)
            {
                Run(ct => _client.DisconnectAsync(new MqttClientDisconnectOptions(), ct));
            }
        }

        void WithBroker(MqttClientOptionsBuilder builder)
        {
            // Schemes other than ws, wss, mqtts and ssl, including mqtt and tcp, take the plain
            // TCP branch.
            switch (_brokerUri.Scheme)
            {
                case "ws":
                case "wss":
                    // The whole absolute URI, path included, is handed to the WebSocket
                    // connection.
                    builder.WithWebSocketServer(o => o.WithUri(_brokerUri.AbsoluteUri).WithSubProtocols(new[] { "mqtt" }));
                    break;
                case "mqtts":
                case "ssl":
                    builder.WithTcpServer(_brokerUri.Host, _brokerUri.IsDefaultPort ? 8883 : _brokerUri.Port)
                           .WithTlsOptions(o => o.UseTls());
                    break;
                default:
                    builder.WithTcpServer(_brokerUri.Host, _brokerUri.IsDefaultPort ? 1883 : _brokerUri.Port);
                    break;
            }
        }

        /// <summary>MQTT 3.1.1 CONNACK return codes: 0 accepted, 1-5 the refusals.</summary>
        static byte ToConnackCode(MqttClientConnectResultCode resultCode)
        {
            switch (resultCode)
            {
                case MqttClientConnectResultCode.Success: return 0x00;
                case MqttClientConnectResultCode.UnsupportedProtocolVersion: return 0x01;
                case MqttClientConnectResultCode.ClientIdentifierNotValid: return 0x02;
                case MqttClientConnectResultCode.BadUserNameOrPassword: return 0x04;
                case MqttClientConnectResultCode.NotAuthorized: return 0x05;
                // Every unlisted result code, such as ServerUnavailable, is reported as 3.
                default: return 0x03;
            }
        }

        /// <summary>
        /// Concurrent callers each get their own increment. After 65535 the next increment casts to
        /// 0, which is skipped, so the id after 65535 is 1. The int keeps counting, and its low 16
        /// bits keep cycling even past int overflow.
        /// </summary>
        ushort NextMessageId()
        {
            ushort id;
            do
            {
                id = (ushort)Interlocked.Increment(ref _messageId);
            } while (id == 0);

            return id;
        }

        /// <summary>
        /// Wraps any failure of the broker exchange in MqttCommunicationException; Subscribe,
        /// Unsubscribe and Publish all go through here.
        /// </summary>
        T Communicate<T>(Func<CancellationToken, Task<T>> operation)
        {
            try
            {
                return Run(operation);
            }
            catch (Exception ex)
            {
                throw new MqttCommunicationException(ex);
            }
        }

        /// <summary>Runs the MQTTnet call off the caller's context and waits for it.</summary>
        static T Run<T>(Func<CancellationToken, Task<T>> operation)
        {
            // Blocks the caller until the call completes. GetResult rethrows the original
            // exception rather than an AggregateException, and CancellationToken.None sets no time
            // limit here.
            return Task.Run(() => operation(CancellationToken.None)).GetAwaiter().GetResult();
        }

        static void Run(Func<CancellationToken, Task> operation)
        {
            Task.Run(() => operation(CancellationToken.None)).GetAwaiter().GetResult();
        }

        Task OnApplicationMessageReceived(MqttApplicationMessageReceivedEventArgs e)
        {
            var message = e.ApplicationMessage;
            // Runs on MQTTnet's thread; the payload sequence is turned into a byte array before
            // handlers see it.
            MqttMsgPublishReceived?.Invoke(this, new MqttMsgPublishEventArgs(message.Topic, message.Payload.ToArray()));
            return Task.CompletedTask;
        }

        Task OnDisconnected(MqttClientDisconnectedEventArgs e)
        {
            // ConnectionClosed is raised only when MQTTnet reports that the client had been
            // connected.
            if (e.ClientWasConnected)
            {
                ConnectionClosed?.Invoke(this, EventArgs.Empty);
            }

            return Task.CompletedTask;
        }
    }
}
