/*
 * Stands in for an MQTT client by keeping a list of subscribed topics and answering any publish
 * with local PublishReceived events that carry the message "{}". It never connects to a broker: it
 * always reports itself as connected, and its connect, subscribe, unsubscribe and publish calls
 * return 0 or completed tasks. Subscribe calls add to the topic list, which is what the publish
 * methods then use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Networking.Mqtt.Events;
using Elmedex.ConEx.Services.Networking.Mqtt;

namespace Elmedex.Atmo.Services.Networking.Mqtt
{
    public class MockMqttClientService : IMqttClientService
    {
        /// <summary>
        /// May hold duplicates, because each subscribe call appends without checking for existing
        /// entries.
        /// </summary>
        private readonly List<string> _subscribedTopics;

        public MockMqttClientService()
        {
            _subscribedTopics = new List<string>();
        }

        public event EventHandler<PublishReceivedEventArgs> PublishReceived;
        public event EventHandler Closed;

        public string Broker { get; set; }
        public bool IsConnected => true;

        public Task Initialize(CancellationToken cancellationToken)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Ignores its arguments and raises one event for every subscribed topic, whatever the
        /// thingId is.
        /// </summary>
        public Task PublishAsync(string thingId, string payload)
        {
            if (PublishReceived != null)
            {
                // The list is copied before the loop, so a handler that subscribes or unsubscribes
                // during the event does not modify the list being enumerated.
                foreach (string subscribedTopic in new List<string>(_subscribedTopics))
                {
                    PublishReceived(this, new PublishReceivedEventArgs
                    {
                        Topic = subscribedTopic,
                        Message = "{}"
                    });
                }
            }

            return Task.CompletedTask;
        }

        public Task SubscribeAsync(string thingId)
        {
            _subscribedTopics.Add(thingId);
            return Task.CompletedTask;
        }

        public Task UnsubscribeAsync(string thingId)
        {
            return Task.CompletedTask;
        }

        public void Disconnect()
        {
        }

        public byte Connect()
        {
            return 0;
        }

        public ushort Subscribe(string[] topics, byte[] qosLevels)
        {
            _subscribedTopics.AddRange(topics);
            return 0;
        }

        public Task<ushort> SubscribeAsync(string[] topics, byte[] qosLevels)
        {
            return Task.FromResult(Subscribe(topics, qosLevels));
        }

        public ushort Unsubscribe(string[] topics)
        {
            // Removes every entry equal to one of the given topics, duplicates included.
            _subscribedTopics.RemoveAll(topics.Contains);
            return 0;
        }

        public ushort Publish(string topic, byte[] message)
        {
            return Publish(topic, message, 0, false);
        }

        public ushort Publish(string topic, byte[] message, byte qosLevel, bool retain)
        {
            foreach (string subscribedTopic in new List<string>(_subscribedTopics))
            {
                // Uses a prefix match: publishing to "a/b" notifies a subscription to "a/b/c", and
                // that subscription's own name is the event topic. Null entries are skipped.
                if (subscribedTopic != null && subscribedTopic.StartsWith(topic))
                {
                    PublishReceived?.Invoke(this, new PublishReceivedEventArgs
                    {
                        Topic = subscribedTopic,
                        Message = "{}"
                    });
                }
            }

            return 0;
        }
    }
}
