/*
 * Connects cloud-discovered units to their shadow over MQTT and wraps each one in a Sky or Mini
 * model. ConnectAsync calls the base Connect, builds the model from the shadow payload through
 * factory delegates injected at construction, and calls InitializeAsync when that payload is
 * empty. The model type is chosen from four characters of the thing ID.
 */
using Elmedex.Atmo.Domain;
using Elmedex.ConEx.Services.Networking.Mqtt;
using System;
using System.Linq;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Constants;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.Atmo.Domain.Models.Things;

namespace Elmedex.Atmo.Services.Things
{
    public class AtmoUnitShadowService :  Elmedex.ConEx.Services.Things.ThingShadowService, IAtmoUnitShadowService
    {
        private readonly Func<ICloudThing, IMqttClientService, string, ICloudConnectedSkyUnit> _createCloudConnectedSkyUnit;
        private readonly Func<ICloudThing, IMqttClientService, string, ICloudConnectedMiniUnit> _createCloudConnectedMiniUnit;

        public AtmoUnitShadowService(
            IMqttClientService mqttService,
            Func<ICloudThing, IMqttClientService, string, ICloudConnectedSkyUnit> createCloudConnectedSkyUnit,
            Func<ICloudThing, IMqttClientService, string, ICloudConnectedMiniUnit> createCloudConnectedMiniUnit)
            : base(mqttService)
        {
            _createCloudConnectedSkyUnit = createCloudConnectedSkyUnit;
            _createCloudConnectedMiniUnit = createCloudConnectedMiniUnit;
        }

        public virtual async Task<ICloudConnectedAtmoUnit> ConnectAsync(ICloudDiscoveredAtmoUnit cloudDiscoveredAtmoUnit)
        {
            Connect(cloudDiscoveredAtmoUnit);

            // A missing shadow yields null here, which the check below treats the same as an empty
            // payload.
            var shadow = cloudDiscoveredAtmoUnit?.Shadow?.Payload;
            var connected = CreateCloudConnectedAtmoUnit(cloudDiscoveredAtmoUnit, shadow);

            if (string.IsNullOrEmpty(shadow))
            {
                // With no shadow yet, the model is built with an empty or null payload first and
                // InitializeAsync then runs for its thing ID; the returned model is not rebuilt
                // afterwards.
                await InitializeAsync(connected.ThingId);
            }
            
            return connected;
        }

        /// <summary>
        /// Chooses the Sky or Mini factory by part number; anything unmatched, including short or
        /// empty IDs, becomes Sky.
        /// </summary>
        private ICloudConnectedAtmoUnit CreateCloudConnectedAtmoUnit(ICloudThing thing, string shadow)
        {
            var thingId = thing.ThingId;
            // IDs shorter than 14 characters cannot hold four characters starting at index 10, so
            // they fall through to the Sky default.
            if (!string.IsNullOrEmpty(thingId) && thingId.Length >= 14)
            {
                // Takes indices 10 through 13, e.g. "abcdefghij1234" gives "1234", which is then
                // looked up in the Sky and Mini part number sets.
                var partSubstring = thingId.Substring(10, 4);
                if (PartNumbers.Sky.Contains(partSubstring))
                {
                    return _createCloudConnectedSkyUnit(thing, _mqttService, shadow);
                }
                else if (PartNumbers.Mini.Contains(partSubstring))
                {
                    return _createCloudConnectedMiniUnit(thing, _mqttService, shadow);
                }
            }

            // default to sky
            return _createCloudConnectedSkyUnit(thing, _mqttService, shadow);
        }

    }
}
