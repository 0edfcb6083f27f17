/*
 * Declares a higher-level MQTT wrapper whose Connect takes no arguments, so the connection
 * settings live in the implementation. It mirrors the client's subscribe, unsubscribe and publish
 * calls, adds an awaitable subscribe, and exposes only PublishReceived and Closed events.
 */
namespace Elmedex.ConEx.Services.Networking.Mqtt
{
    using Elmedex.ConEx.Domain.Networking.Mqtt.Events;
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    public interface IMqttClientService
    {
        /// <summary>Connects before the service is first handed out; fails when the broker cannot be reached or refuses.</summary>
        Task Initialize(CancellationToken cancellationToken);

        byte Connect();
        void Disconnect();

        ushort Subscribe(string[] topics, byte[] qosLevels);
        Task<ushort> SubscribeAsync(string[] topics, byte[] qosLevels);
        ushort Unsubscribe(string[] topics);

        ushort Publish(string topic, byte[] message);
        ushort Publish(string topic, byte[] message, byte qosLevel, bool retain);

        event EventHandler<PublishReceivedEventArgs> PublishReceived;
        event EventHandler Closed;

        bool IsConnected { get; }
    }
}
