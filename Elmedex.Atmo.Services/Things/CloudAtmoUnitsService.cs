/*
 * Lists cloud things matching the "sky*" pattern through the base CloudThingsService and wraps
 * each one as a discovered Atmo unit with the injected factory delegate.
 */
using Elmedex.ConEx.Services.Things;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Models.Things;
using System;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Services.ApiGateway;

namespace Elmedex.Atmo.Services.Things
{
    public class CloudAtmoUnitsService : CloudThingsService, ICloudAtmoUnitsService
    {
        private readonly Func<ICloudThing, ICloudDiscoveredAtmoUnit> _cloudDiscoveredAtmoUnitFactory;

        public CloudAtmoUnitsService(IApiGatewayService gatewayService, 
            Func<ICloudThing, ICloudDiscoveredAtmoUnit> cloudDiscoveredAtmoUnitFactory)
            : base(gatewayService)
        {
            _cloudDiscoveredAtmoUnitFactory = cloudDiscoveredAtmoUnitFactory;
        }

        public async Task<IEnumerable<ICloudDiscoveredAtmoUnit>> GetAtmoUnitsAsync(CancellationToken clt)
        {
            var units = await GetThingsAsync("sky*", clt, true, true, true, true);
            // Select is deferred, so the factory runs each time the result is enumerated rather
            // than once here; enumerating twice builds new wrappers.
            return units.Select(_cloudDiscoveredAtmoUnitFactory);
        }
    }
}
