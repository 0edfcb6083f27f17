/*
 * Represents a cloud thing whose shadow messages arrive on a shared MQTT client. Every received
 * publish is tested against anchored patterns for this thing's get-accepted and update-accepted
 * topics and handed to the derived class's ShadowRetrieved or ShadowUpdated. Closing the client or
 * calling DisconnectAsync raises Disconnected. Publish sends text as UTF-8 with at-least-once
 * quality of service.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Domain.Networking.Mqtt.Events;
using Elmedex.ConEx.Services.Networking.Mqtt;
using System.Threading.Tasks;

namespace Elmedex.ConEx.Services.Things.Models
{
    public abstract class ConnectedCloudThing : CloudThing, IConnectedCloudThing
    {
        /// <summary>
        /// The escaped dollar matches a literal $, and the anchors reject longer or shorter topics;
        /// for ThingId lamp1, only $aws/things/lamp1/shadow/update/accepted matches.
        /// </summary>
        const string UpdateTopicRegexPattern = "^\\$aws/things/{0}/shadow/update/accepted$";
        const string GetTopicRegexPattern = "^\\$aws/things/{0}/shadow/get/accepted$";

        readonly Regex _updateTopicRegex;
        readonly Regex _getTopicRegex;

        protected readonly IMqttClientService _mqttClient;

        public event EventHandler Disconnected = (a, d) => { };

        public ConnectedCloudThing(ICloudThing thing, IMqttClientService mqttClient) : base(thing)
        {
            _mqttClient = mqttClient;
            _mqttClient.PublishReceived += _mqttClient_PublishReceived;
            _mqttClient.Closed += _mqttClient_Closed;

            _updateTopicRegex = new Regex(string.Format(UpdateTopicRegexPattern, ThingId));
            _getTopicRegex = new Regex(string.Format(GetTopicRegexPattern, ThingId));
        }

        public override void Dispose()
        {
            base.Dispose();

            Disconnected = null;
            _mqttClient.PublishReceived -= _mqttClient_PublishReceived;
            _mqttClient.Closed -= _mqttClient_Closed;
        }

        /// <summary>
        /// The client is shared, so this runs for every message on it; the boolean results of the
        /// two handlers are not used here.
        /// </summary>
        private void _mqttClient_PublishReceived(object sender, PublishReceivedEventArgs e)
        {
            if (_getTopicRegex.IsMatch(e.Topic))
                ShadowRetrieved(e.Message);

            if (_updateTopicRegex.IsMatch(e.Topic))
                ShadowUpdated(e.Message);
        }

        private void _mqttClient_Closed(object sender, EventArgs e)
        {
            InvokeDisconnected(this, EventArgs.Empty);
        }

        protected void Publish(string topic, string message)
        {
            var payload = Encoding.UTF8.GetBytes(message);
            _mqttClient.Publish(topic, payload, Common.Networking.MqttConfig.QosAtLeastOnce, false);
        }

        protected abstract bool ShadowRetrieved(string shadow);

        protected abstract bool ShadowUpdated(string shadow);

        protected void InvokeDisconnected(object sender, EventArgs e)
        {
            Disconnected?.Invoke(sender, e);
        }

        /// <summary>
        /// Only raises Disconnected; the MQTT client and its subscriptions are left as they are.
        /// </summary>
        public virtual async Task DisconnectAsync()
        {
            InvokeDisconnected(this, EventArgs.Empty);
        }
    }
}
