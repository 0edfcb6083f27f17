/*
 * Runs MqttClientService against a MQTTnet broker on the loopback address: a shadow request the
 * broker answers, a connection the broker refuses, and a broker that goes away. xUnit calls
 * InitializeAsync before each test and DisposeAsync after it, so every test gets its own broker on
 * a newly chosen port, and the handlers a test adds to it go with it.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Networking.Mqtt.Exceptions;
using Elmedex.ConEx.Services.Networking.Mqtt;
using Elmedex.ConEx.Services.Things;
using MQTTnet;
using MQTTnet.Protocol;
using MQTTnet.Server;
using Xunit;

namespace Elmedex.Tests.ConExServices
{
    /// <summary>The app's MQTT client against an in-process MQTTnet broker on this machine.</summary>
    public class MqttClientTests : IAsyncLifetime
    {
        /// <summary>
        /// Exposes the service's protected InitializeAsync, which sends the shadow request for a
        /// thing and completes when the answer comes.
        /// </summary>
        class ShadowService : ThingShadowService
        {
            public ShadowService(IMqttClientService mqttService) : base(mqttService) { }
            public Task RequestShadowAsync(string thingId) => InitializeAsync(thingId);
        }

        MqttServer _broker;
        string _brokerUri;

        public async Task InitializeAsync()
        {
            // Binding to port 0 lets the OS pick a free port; the listener is stopped at once so
            // the broker can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            _broker = new MqttServerFactory().CreateMqttServer(new MqttServerOptionsBuilder()
                .WithDefaultEndpoint().WithDefaultEndpointBoundIPAddress(IPAddress.Loopback).WithDefaultEndpointPort(port).Build());
            await _broker.StartAsync();
            _brokerUri = $"mqtt://{IPAddress.Loopback}:{port}";
        }

        public async Task DisposeAsync()
        {
            await _broker.StopAsync();
            _broker.Dispose();
        }

        [Fact]
        public async Task A_shadow_request_completes_when_the_answer_arrives_on_its_accepted_topic()
        {
            // Plays the shadow service: any publish to a topic ending in "/shadow/get" is answered
            // by injecting an empty state document on the same topic plus "/accepted".
            _broker.InterceptingPublishAsync += e => e.ApplicationMessage.Topic.EndsWith("/shadow/get")
                ? _broker.InjectApplicationMessage(new InjectedMqttApplicationMessage(new MqttApplicationMessageBuilder()
                    .WithTopic(e.ApplicationMessage.Topic + "/accepted").WithPayload("{\"state\":{}}").Build()))
                : Task.CompletedTask;
            var client = new MqttClientService(_brokerUri);
            string received = null;
            client.PublishReceived += (s, e) => received = e.Message;

            await client.Initialize(default);
            // The five-second limit turns a missing answer into a failure instead of a hang.
            await new ShadowService(client).RequestShadowAsync("lamp1").WaitAsync(TimeSpan.FromSeconds(5));

            Assert.Equal("{\"state\":{}}", received);
        }

        [Fact]
        public async Task A_refused_connection_fails_initialize()
        {
            _broker.ValidatingConnectionAsync += e =>
            {
                // Refusing the connection with NotAuthorized must surface as
                // MqttConnectionException and leave the client disconnected.
                e.ReasonCode = MqttConnectReasonCode.NotAuthorized;
                return Task.CompletedTask;
            };
            var client = new MqttClientService(_brokerUri);

            await Assert.ThrowsAsync<MqttConnectionException>(() => client.Initialize(default));
            Assert.False(client.IsConnected);
        }

        [Fact]
        public async Task Closed_is_raised_when_the_broker_drops_the_connection()
        {
            var client = new MqttClientService(_brokerUri);
            // TrySetResult tolerates Closed being raised more than once.
            var closed = new TaskCompletionSource<bool>();
            client.Closed += (s, e) => closed.TrySetResult(true);
            await client.Initialize(default);

            // Stopping the broker drops the client's connection from the server side.
            await _broker.StopAsync();

            Assert.True(await closed.Task.WaitAsync(TimeSpan.FromSeconds(5)));
            Assert.False(client.IsConnected);
        }
    }
}
