/*
 * Stands in for the shadow service manager by building one shadow service at construction and
 * returning it for every thing, whatever its broker. It always reports that no shadow is closed,
 * and Reset and CloseShadowService do nothing, so that single service is never replaced.
 */
using Elmedex.ConEx.Domain.Models.Things;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Elmedex.Atmo.Services.Things
{
    public class MockAtmoUnitShadowServiceManager : IAtmoUnitShadowServiceManager
    {
        private readonly IAtmoUnitShadowService _atmoUnitShadowService;

        public MockAtmoUnitShadowServiceManager(Func<IAtmoUnitShadowService> shadowServiceFactory)
        {
            _atmoUnitShadowService = shadowServiceFactory();
        }

        public bool IsAnyShadowClosed => false;

        public Task<IAtmoUnitShadowService> GetShadowService(ICloudThing cloudThing, CancellationToken cancellationToken)
        {
            return Task.FromResult(_atmoUnitShadowService);
        }

        public void Reset()
        {
        }

        public void CloseShadowService(ICloudThing cloudThing)
        {
        }
    }
}
