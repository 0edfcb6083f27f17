/*
 * Keeps one shadow service per MQTT broker, creating it on demand from that broker's MQTT client
 * and dropping it when it is closed or disconnects. Every read and write of the broker-keyed map
 * happens while holding a single-slot semaphore, so lookups, creation, closing and disconnect
 * cleanup do not interleave. GetShadowService reuses an open entry, replaces a closed one, and
 * subscribes to Disconnected so the handler can evict it.
 */
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Services.Networking.Mqtt;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Elmedex.Atmo.Services.Things
{
    public class AtmoUnitShadowServiceManager : IAtmoUnitShadowServiceManager
    {
        private readonly Func<IMqttClientService, IAtmoUnitShadowService> _atmoUnitShadowServiceFactory;

        private readonly IDictionary<string, IAtmoUnitShadowService> _shadowServiceMap;

        /// <summary>
        /// A semaphore rather than a lock statement because GetShadowService awaits while holding
        /// it; the synchronous members use Wait instead.
        /// </summary>
        private readonly SemaphoreSlim _mapLock = new SemaphoreSlim(1, 1);

        private readonly IMqttClientServiceManager _mqttClientServiceManager;

        public AtmoUnitShadowServiceManager(IMqttClientServiceManager mqttClientServiceManager, Func<IMqttClientService, IAtmoUnitShadowService> atmoUnitShadowServiceFactory)
        {
            _mqttClientServiceManager = mqttClientServiceManager;
            _atmoUnitShadowServiceFactory = atmoUnitShadowServiceFactory;
            _shadowServiceMap = new Dictionary<string, IAtmoUnitShadowService>();
        }

        public bool IsAnyShadowClosed
        {
            get
            {
                try
                {
                    _mapLock.Wait();

                    // True when the map is empty, so a manager with no services reports a closed
                    // shadow; one open and one closed service also gives true.
                    return !_shadowServiceMap.Any() || _shadowServiceMap.Values.Any(x => !x.IsOpen);
                }
                finally
                {
                    _mapLock.Release();
                }
            }
        }

        public async Task<IAtmoUnitShadowService> GetShadowService(ICloudThing cloudThing, CancellationToken cancellationToken)
        {
            await _mapLock.WaitAsync(cancellationToken);
            try
            {
                // Keyed by broker, so all things on the same broker share one service.
                if (_shadowServiceMap.TryGetValue(cloudThing.Broker, out var service))
                {
                    if (service.IsOpen)
                    {
                        return service;
                    }

                    // The closed entry is removed before a replacement is built so the Add below
                    // does not throw on a duplicate key.
                    _shadowServiceMap.Remove(cloudThing.Broker);
                }

                // Runs while the semaphore is held, so other callers wait until this client is
                // obtained; if it is cancelled or fails, nothing is added to the map.
                var mqttClientService = await _mqttClientServiceManager.GetMqttClientService(cloudThing.Broker, cancellationToken);

                service = _atmoUnitShadowServiceFactory(mqttClientService);
                // This subscription lets the handler below evict the entry when the service
                // disconnects.
                service.Disconnected += AtmoUnitShadowService_Disconnected;

                _shadowServiceMap.Add(cloudThing.Broker, service);

                return service;
            }
            finally
            {
                _mapLock.Release();
            }
        }

        public void Reset()
        {
            try
            {
                _mapLock.Wait();

                // ToList takes a snapshot first, so the map is not being enumerated while the open
                // services are closed.
                foreach (var shadowService in _shadowServiceMap.Values.Where(x => x.IsOpen).ToList())
                {
                    shadowService.Close();
                }

                // Clears every entry, including services that were already closed and were not
                // closed again.
                _shadowServiceMap.Clear();
            }
            finally
            {
                _mapLock.Release();
            }
        }

        public void CloseShadowService(ICloudThing cloudThing)
        {
            try
            {
                _mapLock.Wait();

                if (_shadowServiceMap.TryGetValue(cloudThing.Broker, out var shadowService))
                {
                    if (shadowService.IsOpen)
                    {
                        shadowService.Close();
                    }

                    // The entry is removed whether or not it was still open.
                    _shadowServiceMap.Remove(cloudThing.Broker);
                }
            }
            finally
            {
                _mapLock.Release();
            }
        }

        private void AtmoUnitShadowService_Disconnected(object sender, EventArgs e)
        {
            try
            {
                _mapLock.Wait();

                // when the shadow service disconnects we should dump it from here.
                if (!(sender is IAtmoUnitShadowService service))
                {
                    return;
                }

                // Detaches the handler so this service raises no further evictions here.
                service.Disconnected -= AtmoUnitShadowService_Disconnected;

                // remove the service that has been disconnected.
                foreach (var shadowService in _shadowServiceMap.Where(x => x.Value == service).ToList())
                {
                    // Matches by reference across all brokers, collecting the pairs into a list
                    // first because removing keys while enumerating the dictionary would throw.
                    _shadowServiceMap.Remove(shadowService.Key);
                }
            }
            finally
            {
                _mapLock.Release();
            }
        }
    }
}
