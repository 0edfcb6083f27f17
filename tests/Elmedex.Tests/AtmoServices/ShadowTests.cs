/*
 * Drives the unit shadow service over a fake MQTT client that plays the purifier. Publishing to a
 * shadow get or update topic makes the fake raise PublishReceived on the matching accepted topic,
 * carrying the configured reported state. ShadowService wires the service to factories for sky and
 * mini units, which share recorder instances. Two tests connect a discovered unit, then check its
 * state or a command it publishes. The last test drives the shadow service manager with a broker
 * lookup that the test resolves by hand, to check what an already-cancelled call does while
 * another call is waiting.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Services.Internationalization;
using Elmedex.Atmo.Services.Things;
using Elmedex.Atmo.Services.Things.Models;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Domain.Networking.Mqtt.Events;
using Elmedex.ConEx.Services.Logging;
using Elmedex.ConEx.Services.Networking.Mqtt;
using Elmedex.Tests.ConExServices;
using Xunit;

namespace Elmedex.Tests.AtmoServices
{
    public class ShadowTests
    {
        // The purifier's side of the MQTT connection: it answers a shadow get with its state and an update with what it then reports.
        private class Purifier : IMqttClientService
        {
            public List<(string Topic, string Payload)> Published { get; } = new List<(string, string)>();
            public string State { get; set; }
            public string ReportedAfterUpdate { get; set; }

            public event EventHandler<PublishReceivedEventArgs> PublishReceived;
            public event EventHandler Closed;
            public bool IsConnected { get; private set; }
            public Task Initialize(CancellationToken cancellationToken) => Task.CompletedTask;
            public byte Connect() { IsConnected = true; return 0; }
            public void Disconnect() => IsConnected = false;
            public ushort Subscribe(string[] topics, byte[] qosLevels) => 0;
            public Task<ushort> SubscribeAsync(string[] topics, byte[] qosLevels) => Task.FromResult((ushort)0);
            public ushort Unsubscribe(string[] topics) => 0;
            public ushort Publish(string topic, byte[] message) => Publish(topic, message, 0, false);

            public ushort Publish(string topic, byte[] message, byte qosLevel, bool retain)
            {
                Published.Add((topic, Encoding.UTF8.GetString(message)));
                // Only shadow get and update topics are answered, and only when the matching
                // property is non-null. Anything else is just recorded.
                var reply = topic.EndsWith("/shadow/get") ? State : topic.EndsWith("/shadow/update") ? ReportedAfterUpdate : null;
                if (reply != null)
                {
                    // Task.Run raises the event on another thread after Publish has returned, so
                    // the service must already be listening for the accepted message. The reply
                    // wraps the configured JSON as state.reported.
                    Task.Run(() => PublishReceived?.Invoke(this, new PublishReceivedEventArgs { Topic = topic + "/accepted", Message = "{\"state\":{\"reported\":" + reply + "}}" }));
                }
                return 0;
            }
        }

        /// <summary>
        /// The first factory builds sky units and the second builds mini units. The tests only see
        /// which one was chosen through the interface type of the result.
        /// </summary>
        private static AtmoUnitShadowService ShadowService(Purifier purifier)
        {
            var logger = Recorder<ILogger>.Create().Instance;
            var units = Recorder<ICloudAtmoUnitsService>.Create().Instance;
            var culture = new MockCultureService(_ => { });
            return new AtmoUnitShadowService(purifier,
                (thing, mqtt, shadow) => new CloudConnectedSkyUnit(thing, mqtt, logger, culture, units, shadow),
                (thing, mqtt, shadow) => new CloudConnectedMiniUnit(thing, mqtt, logger, culture, units, shadow));
        }

        // The broker's connection, handed out once the test answers for it.
        private class Brokers : IMqttClientServiceManager
        {
            /// <summary>
            /// Stays pending until the test calls SetResult, so every GetMqttClientService call
            /// waits on this one task.
            /// </summary>
            public TaskCompletionSource<IMqttClientService> Answer { get; } = new TaskCompletionSource<IMqttClientService>();
            public Task<IMqttClientService> GetMqttClientService(string broker, CancellationToken cancellationToken) => Answer.Task;
        }

        private static ICloudDiscoveredAtmoUnit Discovered(string thingId) =>
            new CloudDiscoveredAtmoUnit(new CloudThing { ThingId = thingId }, null, Recorder<Elmedex.ConEx.Services.Persistence.IReplicatedContentService>.Create().Instance);

        [Fact]
        public async Task A_unit_connected_without_a_shadow_asks_for_it_and_takes_up_the_reported_state()
        {
            // The test expects custom.mode 4 to surface as OperatingMode.Night, speed 2 as
            // FanSpeed and dust 3 as DustLevel.
            var purifier = new Purifier { State = "{\"system\":{\"connected\":true,\"custom\":{\"mode\":4}},\"display\":{\"speed\":2,\"dust\":3}}" };

            var unit = await ShadowService(purifier).ConnectAsync(Discovered("18086A00733676EAD"));

            Assert.IsAssignableFrom<ICloudConnectedMiniUnit>(unit);
            // The full shadow get topic uses the thing id under the $aws/things/ prefix.
            Assert.Contains(purifier.Published, x => x.Topic == "$aws/things/18086A00733676EAD/shadow/get");
            Assert.Equal((true, OperatingMode.Night, 2, 3), (unit.IsConnected, unit.OperatingMode, unit.FanSpeed, unit.DustLevel));
        }

        [Fact]
        public async Task A_fan_speed_press_goes_to_the_shadow_by_its_cloud_name_and_completes_when_the_unit_reports_it()
        {
            var purifier = new Purifier { State = "{\"display\":{\"speed\":1}}", ReportedAfterUpdate = "{\"display\":{\"speed\":3}}" };
            var unit = (ICloudConnectedSkyUnit)await ShadowService(purifier).ConnectAsync(Discovered("18086A00732245EAD"));

            // The unit starts at speed 1. The returned 3 matches the speed reported after the
            // update, not the one first reported.
            Assert.Equal(3, await unit.SetFanSpeedAsync(3, CancellationToken.None));
            // The desired state names the button, fanSpeed3 under RemoteButton, rather than a
            // numeric speed.
            Assert.Contains(("$aws/things/18086A00732245EAD/shadow/update", "{\"state\":{\"desired\":{\"RemoteButton\":\"fanSpeed3\"}}}"), purifier.Published);
        }

        [Fact]
        public async Task A_call_cancelled_while_another_gets_the_shadow_service_leaves_the_lock_to_that_one()
        {
            var brokers = new Brokers();
            var manager = new AtmoUnitShadowServiceManager(brokers, mqtt => ShadowService((Purifier)mqtt));
            var thing = new CloudThing { ThingId = "18086A00733676EAD", Broker = "broker.test" };

            // Not awaited here: this call waits on the broker lookup, which stays pending until
            // SetResult below.
            var first = manager.GetShadowService(thing, CancellationToken.None);
            // A token that is already cancelled must make the second call throw while the first
            // one is still waiting.
            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => manager.GetShadowService(thing, new CancellationToken(true)));
            // Resolving the lookup lets the first call build its shadow service, and the factory
            // passed to the manager casts the client to Purifier.
            brokers.Answer.SetResult(new Purifier());

            // The first call still completes, so the cancelled call did not block it.
            Assert.NotNull(await first);
        }
    }
}
