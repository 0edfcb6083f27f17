/*
 * Tracks device shadows over one shared MQTT client. It opens and closes the connection,
 * subscribes once per thing to that thing's shadow-update accepted topic, and turns the client's
 * Closed event into its own Disconnected event. _connectedThings is cleared whenever the client is
 * connected or disconnected, so after a drop every thing is subscribed again on its next Connect.
 * Derived classes call InitializeAsync to request a thing's current shadow and wait for the reply.
 */
using System;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Domain.Networking.Mqtt.Events;
using Elmedex.ConEx.Services.Networking.Mqtt;

namespace Elmedex.ConEx.Services.Things
{
    public abstract class ThingShadowService : IThingShadowService
    {
        const string ThingShadowUpdatePattern = "$aws/things/{0}/shadow/update";
        const string ThingShadowGetPattern = "$aws/things/{0}/shadow/get";
        /// <summary>
        /// Ten seconds; InitializeAsync throws a TimeoutException if no get-accepted message
        /// arrives within this time.
        /// </summary>
        const int ShadowInitTimeoutMilliseconds = 10000;

        protected readonly IMqttClientService _mqttService;

        /// <summary>
        /// _openLock serializes connecting and disconnecting the client, while _connectLock guards
        /// the subscription bookkeeping in Connect and Disconnect.
        /// </summary>
        readonly object _connectLock = new object();
        readonly object _openLock = new object();

        /// <summary>
        /// Keyed by ThingId; an entry means that thing's update topic is already subscribed on the
        /// current connection.
        /// </summary>
        readonly System.Collections.Generic.IDictionary<string, ICloudThing> _connectedThings = new System.Collections.Generic.Dictionary<string, ICloudThing>();

        public bool IsOpen { get { return _mqttService.IsConnected; } }
        public event EventHandler Disconnected = (a, d) => { };

        public ThingShadowService(IMqttClientService mqttService)
        {
            _mqttService = mqttService;
            _mqttService.Closed += MqttService_Closed;
        }

        public void Open()
        {
            EnsureOpen();
        }

        public void Close()
        {
            lock (_openLock)
            {
                if (!_mqttService.IsConnected) return;

                lock (_connectLock) _connectedThings.Clear();
                _mqttService.Disconnect();
            }
        }

        /// <summary>
        /// Opens the client first, then subscribes at most once per ThingId; a second call for the
        /// same id returns without subscribing again.
        /// </summary>
        public void Connect(ICloudThing thing)
        {
            EnsureOpen();

            lock (_connectLock)
            {
                if (_connectedThings.TryGetValue(thing.ThingId, out ICloudThing resource))
                    return;

                SubscribeToShadow(new Topic(String.Format(ThingShadowUpdatePattern, thing.ThingId)));

                _connectedThings.Add(thing.ThingId, thing);
            }
        }

        /// <summary>
        /// Unsubscribes only when the thing was registered, so calling it twice or for an unknown
        /// thing does nothing.
        /// </summary>
        public void Disconnect(ICloudThing thing)
        {
            lock (_connectLock)
            {
                if (_connectedThings.Remove(thing.ThingId))
                    UnsubscribeFromShadow(new Topic(String.Format(ThingShadowUpdatePattern, thing.ThingId)));
            }
        }

        /// <summary>
        /// Clearing before reconnecting drops registrations from the old session, so Connect
        /// subscribes those things anew.
        /// </summary>
        void EnsureOpen()
        {
            lock (_openLock)
            {
                if (_mqttService.IsConnected) return;

                lock (_connectLock) _connectedThings.Clear();
                _mqttService.Connect();
            }
        }

        ushort SubscribeToShadow(Topic topic)
        {
            return _mqttService.Subscribe(new[] { topic.Accepted }, new byte[] { 1 });
        }

        void UnsubscribeFromShadow(Topic topic)
        {
            _mqttService.Unsubscribe(new[] { topic.Accepted });
        }

        protected async Task InitializeAsync(string thingId)
        {
            var topic = new Topic(String.Format(ThingShadowGetPattern, thingId));

            await _mqttService.SubscribeAsync(new[] { topic.Accepted }, new byte[] { 1 });

            var shadowReceivedTcs = new TaskCompletionSource<bool>();

            Action unsubscribeAction = null;

            // The handler is attached before the empty request is published, so a reply that
            // arrives at once is not missed; on a match it detaches itself and releases the wait.
            EventHandler<PublishReceivedEventArgs> publishReceivedHandler = (sender, e) =>
            {
                if (e.Topic == topic.Accepted)
                {
                    unsubscribeAction();

                    shadowReceivedTcs.TrySetResult(true);
                }
            };

            unsubscribeAction = () =>
            {
                _mqttService.PublishReceived -= publishReceivedHandler;
                _mqttService.Unsubscribe(new[] { topic.Accepted });
            };

            _mqttService.PublishReceived += publishReceivedHandler;
            _mqttService.Publish(topic, new byte[0]);

            // wait for the message handler to finish
            var completedTask = await Task.WhenAny(shadowReceivedTcs.Task, Task.Delay(ShadowInitTimeoutMilliseconds));

            // if the message handler didn't finish, handle timed out
            if (completedTask != shadowReceivedTcs.Task)
            {
                unsubscribeAction();

                // The Try variants let either the handler or the timeout path finish the task
                // without throwing if the other got there first.
                shadowReceivedTcs.TrySetCanceled();

                throw new TimeoutException("Unable to retrieve device shadow at " + topic.Accepted);
            }
        }

        void MqttService_Closed(object sender, EventArgs e)
        {
            Disconnected?.Invoke(this, EventArgs.Empty);
        }
    }
}
