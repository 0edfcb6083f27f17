/*
 * Builds a unit that has been discovered but not yet connected, reading its location, name and geo
 * coordinates from the cloud thing's info dictionary and falling back to a localized placeholder
 * name. ConnectAsync asks the shadow service manager for a service for this unit and returns that
 * service's connected unit, or null when no service is available. IsLocationSet and IsGeoSet
 * record whether those values were ever assigned, so a default Location or a 0 coordinate can be
 * told apart from received data.
 */
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Services.Persistence;
using Newtonsoft.Json.Linq;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Elmedex.Atmo.Services.Things.Models
{
    public class CloudDiscoveredAtmoUnit : CloudThing, ICloudDiscoveredAtmoUnit
    {
        private readonly IAtmoUnitShadowServiceManager _shadowServiceManager;
        private Location _location;
        private double _latitude;
        private double _longitude;

        public CloudDiscoveredAtmoUnit(ICloudThing cloudThing, IAtmoUnitShadowServiceManager shadowServiceManager, IReplicatedContentService contentService) : base(cloudThing)
        {
            _shadowServiceManager = shadowServiceManager;

            if (cloudThing?.Info?.Thing != null)
            {
                if (cloudThing.Info.Thing.TryGetValue("location", out var location) && location != null)
                {
                    // Enum.Parse is case-sensitive here and throws if the string names no Location
                    // member, which makes the whole constructor fail.
                    Location = (Location)Enum.Parse(typeof(Location), location.ToString());
                }
                if (cloudThing.Info.Thing.TryGetValue("name", out var name) && name != null)
                {
                    Name = name.ToString();
                }
                else
                {
                    Name = contentService.GetString("Placeholder_MySkyUnit");
                }
                if (cloudThing.Info.Thing.TryGetValue("geo", out var geo) && geo != null)
                {
                    // Geo is read only when it is a JObject. Each coordinate is skipped if it is
                    // missing or a JSON null, so IsGeoSet can become true with only one of the two
                    // present.
                    if (geo is JObject geoJObj)
                    {
                        if (geoJObj.TryGetValue("latitude", out var lat) && lat.Type != JTokenType.Null)
                            Latitude = lat.ToObject<double>();

                        if (geoJObj.TryGetValue("longitude", out var lon) && lon.Type != JTokenType.Null)
                            Longitude = lon.ToObject<double>();
                    }
                }
            }
            else
            {
                // Without any thing info, the unit still gets a placeholder name and LivingRoom,
                // and that assignment marks IsLocationSet true.
                Name = contentService.GetString("Placeholder_MySkyUnit");
                Location = Location.LivingRoom;
            }
        }

        public async Task<ICloudConnectedAtmoUnit> ConnectAsync(CancellationToken cancellationToken)
        {
            var service = await _shadowServiceManager.GetShadowService(this, cancellationToken);

            // A null service ends the call with null rather than an exception. The token is used
            // only for the service lookup.
            if (service == null)
                return null;

            return await service.ConnectAsync(this);
        }

        public Location Location
        {
            get => _location;
            set
            {
                // IsLocationSet becomes true on every assignment, including one that repeats the
                // current value.
                SetProperty(ref _location, value);
                IsLocationSet = true;
            }
        }

        public bool IsLocationSet { get; private set; } = false;

        public double Latitude
        {
            get => _latitude;
            set
            {
                SetProperty(ref _latitude, value);
                IsGeoSet = true;
            }
        }

        public double Longitude
        {
            get => _longitude;
            set
            {
                SetProperty(ref _longitude, value);
                IsGeoSet = true;
            }
        }

        public bool IsGeoSet { get; private set; } = false;
    }
}
